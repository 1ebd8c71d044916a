/*
 * Lets the user pick one of three kinds of integrity scan and starts it through the parent tab
 * extender. The parent given to the constructor is used both to open the per-file picker and to
 * reach its ICJob, where the all-files and folder scans are queued. A folder path can only come
 * from the Browse dialog, because the text box is read-only. The radio buttons' change handlers
 * switch the Browse button on and off, and each branch of the OK handler that starts a scan closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICServeLib;

namespace WHSAddIn
{
    public class IntegrityScan : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.RadioButton radioButton_scanSingleFile;
        private System.Windows.Forms.Label label_whatTypeOfScan;
        private System.Windows.Forms.RadioButton radioButton_scanAll;
        private System.Windows.Forms.RadioButton radioButton_scanFolder;
        private System.Windows.Forms.TextBox textBox_folder;
        private System.Windows.Forms.Button button_browse;

        /// <summary>
        /// Parent tab extender; it supplies ICJob for queued scans and is handed on to
        /// ProcessedFiles.
        /// </summary>
        WHSTabExtender _Parent;
        public IntegrityScan(WHSTabExtender Parent)
        {
            _Parent = Parent;
            // InitializeComponent must run first, since it creates the controls whose text is then
            // replaced with localized resource strings.
            InitializeComponent();
            this.Text = Resources.str_integrityScan;
            label_whatTypeOfScan.Text = Resources.str_whatTypeOfScan;
            radioButton_scanSingleFile.Text = Resources.str_scanSingleFile;
            radioButton_scanAll.Text = Resources.str_scanAllFiles;
            radioButton_scanFolder.Text = Resources.str_scanSingleFolder;
            button_browse.Text = Resources.str_browse;
            button_exit.Text = Resources.str_exit;
            button_ok.Text = Resources.str_ok;
            // Browse starts disabled because InitializeComponent checks the single-file option by
            // default.
            button_browse.Enabled = false;
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (radioButton_scanSingleFile.Checked == true)
            {
                ProcessedFiles vselect = new ProcessedFiles(_Parent);
                vselect.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here before this form closes.
                vselect.Dispose();
                Close();

            }
            else if (radioButton_scanAll.Checked == true)
            {
                // Queues the scan with an empty path, where the folder branch passes the chosen
                // folder.
                _Parent.ICJob.AddIntegrityScan("", true);
                MessageBox.Show(Resources.str_scanLaunched, Resources.str_success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }

            else if (radioButton_scanFolder.Checked == true)
            {
                // Empty text means no folder was ever confirmed in Browse, since the box is
                // read-only; returning keeps the form open so the user can pick one and press OK
                // again.
                if (textBox_folder.Text == "")
                {
                    MessageBox.Show(Resources.str_select_and_retry, Resources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {

                    _Parent.ICJob.AddIntegrityScan(textBox_folder.Text, true);
                    MessageBox.Show(Resources.str_scanLaunched, Resources.str_success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
            }
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            // Folder the browser opens at; if the user cancels, the text box keeps its previous
            // value.
            string szProposedFolder = @"d:\shares\";
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.SelectedPath = szProposedFolder;
            DialogResult dRes = browser.ShowDialog();
            if (dRes == DialogResult.OK)
            {
                textBox_folder.Text = browser.SelectedPath;
            }
            browser.Dispose();

        }

        private void radioButton_scanFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_scanFolder.Enabled == true)
            {
                button_browse.Enabled = true;
            }
            else
            {
                button_browse.Enabled = false;
            }
        }

        private void radioButton_scanAll_CheckedChanged(object sender, EventArgs e)
        {
            button_browse.Enabled = false;
        }

        private void radioButton_scanSingleFile_CheckedChanged(object sender, EventArgs e)
        {
            button_browse.Enabled = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegrityScan));
            this.button_ok = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.radioButton_scanSingleFile = new System.Windows.Forms.RadioButton();
            this.label_whatTypeOfScan = new System.Windows.Forms.Label();
            this.radioButton_scanAll = new System.Windows.Forms.RadioButton();
            this.radioButton_scanFolder = new System.Windows.Forms.RadioButton();
            this.textBox_folder = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.Location = new System.Drawing.Point(339, 220);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_exit
            // 
            this.button_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_exit.Location = new System.Drawing.Point(258, 220);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 4;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // radioButton_scanSingleFile
            // 
            this.radioButton_scanSingleFile.AutoSize = true;
            this.radioButton_scanSingleFile.Checked = true;
            this.radioButton_scanSingleFile.Location = new System.Drawing.Point(22, 72);
            this.radioButton_scanSingleFile.Name = "radioButton_scanSingleFile";
            this.radioButton_scanSingleFile.Size = new System.Drawing.Size(105, 17);
            this.radioButton_scanSingleFile.TabIndex = 2;
            this.radioButton_scanSingleFile.TabStop = true;
            this.radioButton_scanSingleFile.Text = "Scan a single file";
            this.radioButton_scanSingleFile.UseVisualStyleBackColor = true;
            this.radioButton_scanSingleFile.CheckedChanged += new System.EventHandler(this.radioButton_scanSingleFile_CheckedChanged);
            // 
            // label_whatTypeOfScan
            // 
            this.label_whatTypeOfScan.AutoSize = true;
            this.label_whatTypeOfScan.Location = new System.Drawing.Point(19, 32);
            this.label_whatTypeOfScan.Name = "label_whatTypeOfScan";
            this.label_whatTypeOfScan.Size = new System.Drawing.Size(239, 13);
            this.label_whatTypeOfScan.TabIndex = 1;
            this.label_whatTypeOfScan.Text = "What type of integrity scan would you like to run?";
            // 
            // radioButton_scanAll
            // 
            this.radioButton_scanAll.AutoSize = true;
            this.radioButton_scanAll.Location = new System.Drawing.Point(22, 108);
            this.radioButton_scanAll.Name = "radioButton_scanAll";
            this.radioButton_scanAll.Size = new System.Drawing.Size(221, 17);
            this.radioButton_scanAll.TabIndex = 3;
            this.radioButton_scanAll.Text = "Scan all files containing an integrity stamp";
            this.radioButton_scanAll.UseVisualStyleBackColor = true;
            this.radioButton_scanAll.CheckedChanged += new System.EventHandler(this.radioButton_scanAll_CheckedChanged);
            // 
            // radioButton_scanFolder
            // 
            this.radioButton_scanFolder.AutoSize = true;
            this.radioButton_scanFolder.Location = new System.Drawing.Point(22, 143);
            this.radioButton_scanFolder.Name = "radioButton_scanFolder";
            this.radioButton_scanFolder.Size = new System.Drawing.Size(159, 17);
            this.radioButton_scanFolder.TabIndex = 5;
            this.radioButton_scanFolder.Text = "Scan files in a specific folder";
            this.radioButton_scanFolder.UseVisualStyleBackColor = true;
            this.radioButton_scanFolder.CheckedChanged += new System.EventHandler(this.radioButton_scanFolder_CheckedChanged);
            // 
            // textBox_folder
            // 
            this.textBox_folder.Location = new System.Drawing.Point(123, 170);
            this.textBox_folder.Name = "textBox_folder";
            this.textBox_folder.ReadOnly = true;
            this.textBox_folder.Size = new System.Drawing.Size(291, 20);
            this.textBox_folder.TabIndex = 6;
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(42, 167);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 7;
            this.button_browse.Text = "Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // IntegrityScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 254);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.textBox_folder);
            this.Controls.Add(this.radioButton_scanFolder);
            this.Controls.Add(this.radioButton_scanAll);
            this.Controls.Add(this.label_whatTypeOfScan);
            this.Controls.Add(this.radioButton_scanSingleFile);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntegrityScan";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Integrity Scan";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
