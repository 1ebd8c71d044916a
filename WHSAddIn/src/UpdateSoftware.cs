/*
 * Tells the user a software update exists and offers a download link. The caller sets the message
 * with SetVersion and the target with SetLink before showing the form. Clicking the link passes
 * the stored target to the parent's ICServices.OpenUrl. The form has no control box, so the Exit
 * button is its only close control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Security.Principal;
using System.Security.Permissions;

namespace WHSAddIn
{
    public class UpdateSoftware : Form
    {

        private System.ComponentModel.IContainer components;
        private LinkLabel linkLabel_Download;
        private Button button_upgradeExit;
        private TextBox textBox_upgradeAvailable;
        private WHSTabExtender _Parent;
        /// <summary>
        /// Holds whatever SetLink last stored until the link is clicked.
        /// </summary>
        private string _Link = "";
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form
        private void InitializeComponent()
        {
            this.linkLabel_Download = new System.Windows.Forms.LinkLabel();
            this.button_upgradeExit = new System.Windows.Forms.Button();
            this.textBox_upgradeAvailable = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // linkLabel_Download
            // 
            this.linkLabel_Download.AutoSize = true;
            this.linkLabel_Download.Location = new System.Drawing.Point(96, 64);
            this.linkLabel_Download.Name = "linkLabel_Download";
            this.linkLabel_Download.Size = new System.Drawing.Size(91, 13);
            this.linkLabel_Download.TabIndex = 0;
            this.linkLabel_Download.TabStop = true;
            this.linkLabel_Download.Text = "Download update";
            this.linkLabel_Download.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Download_LinkClicked);
            // 
            // button_upgradeExit
            // 
            this.button_upgradeExit.Location = new System.Drawing.Point(104, 93);
            this.button_upgradeExit.Name = "button_upgradeExit";
            this.button_upgradeExit.Size = new System.Drawing.Size(75, 23);
            this.button_upgradeExit.TabIndex = 1;
            this.button_upgradeExit.Text = "Exit";
            this.button_upgradeExit.UseVisualStyleBackColor = true;
            this.button_upgradeExit.Click += new System.EventHandler(this.button_upgradeExit_Click);
            // 
            // textBox_upgradeAvailable
            // 
            this.textBox_upgradeAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_upgradeAvailable.Location = new System.Drawing.Point(33, 13);
            this.textBox_upgradeAvailable.Multiline = true;
            this.textBox_upgradeAvailable.Name = "textBox_upgradeAvailable";
            this.textBox_upgradeAvailable.ReadOnly = true;
            this.textBox_upgradeAvailable.Size = new System.Drawing.Size(217, 43);
            this.textBox_upgradeAvailable.TabIndex = 2;
            this.textBox_upgradeAvailable.Text = "A software update is available.  Click the link below to download the update.";
            this.textBox_upgradeAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UpdateSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 128);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_upgradeAvailable);
            this.Controls.Add(this.button_upgradeExit);
            this.Controls.Add(this.linkLabel_Download);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateSoftware";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Open
        public void SetVersion(string v)
        {
            // Replaces the designer's default message, inserting v into the localized format
            // string.
            textBox_upgradeAvailable.Text = string.Format(Resources.str_upgrade_available, v);
        }
        public void SetLink(string s)
        {
            _Link = s;
        }
        public UpdateSoftware(WHSTabExtender Parent)
        {
            _Parent = Parent;
            InitializeComponent();
            this.Text = Resources.str_update;
            button_upgradeExit.Text = Resources.str_exit;
            linkLabel_Download.Text = Resources.str_download;
        }
        #endregion

        #region events
        private void linkLabel_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the value from SetLink at click time, so a later SetLink call changes where the
            // link goes.
            _Parent.ICServices.OpenUrl(_Link);
        }

        private void button_upgradeExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

    }
}
