using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WHSAddIn
{
    /// <summary>
    /// Shows the service's product name and version with the copyright and legal notes.
    /// </summary>
    public class AboutBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox_icon;
        private System.Windows.Forms.Label label_productName;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_copyright;
        private System.Windows.Forms.Label label_legalInfo;
        private System.Windows.Forms.Button button_exit;

        WHSTabExtender _Parent;
        public AboutBox(WHSTabExtender Parent)
        {
            _Parent = Parent;
            // InitializeComponent creates the labels and the button, so it must run before their
            // texts are set. The designer texts it assigns are then replaced by the localized
            // resources.
            InitializeComponent();
            this.Text = Resources.str_about;
            // The product name and version are read from the parent's engine. The parent must
            // therefore be stored, and its engine ready, before these lines run.
            label_productName.Text = _Parent.ICEngine.ApplicationName;
            label_version.Text = string.Format("{0} : {1}", Resources.str_version, _Parent.ICEngine.ApplicationVersion);
            label_copyright.Text = Resources.str_copyright;
            label_legalInfo.Text = Resources.str_legalInfo;
            button_exit.Text = Resources.str_exit;
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox_icon = new System.Windows.Forms.PictureBox();
            this.label_productName = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_copyright = new System.Windows.Forms.Label();
            this.label_legalInfo = new System.Windows.Forms.Label();
            this.button_exit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_icon
            // 
            this.pictureBox_icon.Image = global::WHSAddIn.Resources.icimage;
            this.pictureBox_icon.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_icon.Name = "pictureBox_icon";
            this.pictureBox_icon.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_icon.TabIndex = 0;
            this.pictureBox_icon.TabStop = false;
            // 
            // label_productName
            // 
            this.label_productName.Location = new System.Drawing.Point(90, 12);
            this.label_productName.Name = "label_productName";
            this.label_productName.Size = new System.Drawing.Size(280, 20);
            this.label_productName.TabIndex = 1;
            // 
            // label_version
            // 
            this.label_version.Location = new System.Drawing.Point(90, 36);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(280, 20);
            this.label_version.TabIndex = 2;
            // 
            // label_copyright
            // 
            this.label_copyright.Location = new System.Drawing.Point(90, 60);
            this.label_copyright.Name = "label_copyright";
            this.label_copyright.Size = new System.Drawing.Size(280, 32);
            this.label_copyright.TabIndex = 3;
            // 
            // label_legalInfo
            // 
            this.label_legalInfo.Location = new System.Drawing.Point(90, 96);
            this.label_legalInfo.Name = "label_legalInfo";
            this.label_legalInfo.Size = new System.Drawing.Size(280, 60);
            this.label_legalInfo.TabIndex = 4;
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(295, 165);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 0;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // AboutBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 200);
            this.Controls.Add(this.pictureBox_icon);
            this.Controls.Add(this.label_productName);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_copyright);
            this.Controls.Add(this.label_legalInfo);
            this.Controls.Add(this.button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
