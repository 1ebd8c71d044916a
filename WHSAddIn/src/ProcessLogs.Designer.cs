namespace WHSAddIn
{
    partial class ProcessLogs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessLogs));
            this.button_deleteLog = new System.Windows.Forms.Button();
            this.button_exitProcessLogs = new System.Windows.Forms.Button();
            this.listBox_processLogs = new System.Windows.Forms.ListBox();
            this.linkLabel_fail = new System.Windows.Forms.LinkLabel();
            this.linkLabel_warnings = new System.Windows.Forms.LinkLabel();
            this.linkLabel_pass = new System.Windows.Forms.LinkLabel();
            this.linkLabel_total = new System.Windows.Forms.LinkLabel();
            this.pictureBox_scanStatus = new System.Windows.Forms.PictureBox();
            this.label_totalErrors = new System.Windows.Forms.Label();
            this.label_totalFiles = new System.Windows.Forms.Label();
            this.label_totalWarnings = new System.Windows.Forms.Label();
            this.label_totalPass = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_scanStatus)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_deleteLog
            // 
            this.button_deleteLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_deleteLog.Location = new System.Drawing.Point(12, 219);
            this.button_deleteLog.Name = "button_deleteLog";
            this.button_deleteLog.Size = new System.Drawing.Size(75, 23);
            this.button_deleteLog.TabIndex = 1;
            this.button_deleteLog.Text = "Delete";
            this.button_deleteLog.UseVisualStyleBackColor = true;
            this.button_deleteLog.Click += new System.EventHandler(this.button_deleteLog_Click);
            // 
            // button_exitProcessLogs
            // 
            this.button_exitProcessLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_exitProcessLogs.Location = new System.Drawing.Point(271, 219);
            this.button_exitProcessLogs.Name = "button_exitProcessLogs";
            this.button_exitProcessLogs.Size = new System.Drawing.Size(75, 23);
            this.button_exitProcessLogs.TabIndex = 4;
            this.button_exitProcessLogs.Text = "Exit";
            this.button_exitProcessLogs.UseVisualStyleBackColor = true;
            this.button_exitProcessLogs.Click += new System.EventHandler(this.button_exitProcessLogs_Click);
            // 
            // listBox_processLogs
            // 
            this.listBox_processLogs.FormattingEnabled = true;
            this.listBox_processLogs.Location = new System.Drawing.Point(12, 8);
            this.listBox_processLogs.Name = "listBox_processLogs";
            this.listBox_processLogs.Size = new System.Drawing.Size(134, 199);
            this.listBox_processLogs.TabIndex = 5;
            this.listBox_processLogs.SelectedIndexChanged += new System.EventHandler(this.listBox_processLogs_SelectedIndexChanged);
            // 
            // linkLabel_fail
            // 
            this.linkLabel_fail.AutoSize = true;
            this.linkLabel_fail.Location = new System.Drawing.Point(199, 156);
            this.linkLabel_fail.Name = "linkLabel_fail";
            this.linkLabel_fail.Size = new System.Drawing.Size(26, 13);
            this.linkLabel_fail.TabIndex = 65;
            this.linkLabel_fail.TabStop = true;
            this.linkLabel_fail.Text = "Fail:";
            this.linkLabel_fail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_fail_LinkClicked);
            // 
            // linkLabel_warnings
            // 
            this.linkLabel_warnings.AutoSize = true;
            this.linkLabel_warnings.Location = new System.Drawing.Point(199, 127);
            this.linkLabel_warnings.Name = "linkLabel_warnings";
            this.linkLabel_warnings.Size = new System.Drawing.Size(50, 13);
            this.linkLabel_warnings.TabIndex = 64;
            this.linkLabel_warnings.TabStop = true;
            this.linkLabel_warnings.Text = "Warning:";
            this.linkLabel_warnings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_warnings_LinkClicked);
            // 
            // linkLabel_pass
            // 
            this.linkLabel_pass.AutoSize = true;
            this.linkLabel_pass.Location = new System.Drawing.Point(199, 99);
            this.linkLabel_pass.Name = "linkLabel_pass";
            this.linkLabel_pass.Size = new System.Drawing.Size(33, 13);
            this.linkLabel_pass.TabIndex = 63;
            this.linkLabel_pass.TabStop = true;
            this.linkLabel_pass.Text = "Pass:";
            this.linkLabel_pass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_pass_LinkClicked);
            // 
            // linkLabel_total
            // 
            this.linkLabel_total.AutoSize = true;
            this.linkLabel_total.Location = new System.Drawing.Point(199, 74);
            this.linkLabel_total.Name = "linkLabel_total";
            this.linkLabel_total.Size = new System.Drawing.Size(34, 13);
            this.linkLabel_total.TabIndex = 62;
            this.linkLabel_total.TabStop = true;
            this.linkLabel_total.Text = "Total:";
            this.linkLabel_total.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_total_LinkClicked);
            // 
            // pictureBox_scanStatus
            // 
            this.pictureBox_scanStatus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_scanStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_scanStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_scanStatus.Image")));
            this.pictureBox_scanStatus.Location = new System.Drawing.Point(11, 19);
            this.pictureBox_scanStatus.Name = "pictureBox_scanStatus";
            this.pictureBox_scanStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_scanStatus.TabIndex = 61;
            this.pictureBox_scanStatus.TabStop = false;
            // 
            // label_totalErrors
            // 
            this.label_totalErrors.AutoSize = true;
            this.label_totalErrors.Location = new System.Drawing.Point(276, 156);
            this.label_totalErrors.Name = "label_totalErrors";
            this.label_totalErrors.Size = new System.Drawing.Size(13, 13);
            this.label_totalErrors.TabIndex = 60;
            this.label_totalErrors.Text = "0";
            // 
            // label_totalFiles
            // 
            this.label_totalFiles.AutoSize = true;
            this.label_totalFiles.Location = new System.Drawing.Point(276, 74);
            this.label_totalFiles.Name = "label_totalFiles";
            this.label_totalFiles.Size = new System.Drawing.Size(13, 13);
            this.label_totalFiles.TabIndex = 57;
            this.label_totalFiles.Text = "0";
            // 
            // label_totalWarnings
            // 
            this.label_totalWarnings.AutoSize = true;
            this.label_totalWarnings.Location = new System.Drawing.Point(276, 127);
            this.label_totalWarnings.Name = "label_totalWarnings";
            this.label_totalWarnings.Size = new System.Drawing.Size(13, 13);
            this.label_totalWarnings.TabIndex = 59;
            this.label_totalWarnings.Text = "0";
            // 
            // label_totalPass
            // 
            this.label_totalPass.AutoSize = true;
            this.label_totalPass.Location = new System.Drawing.Point(276, 99);
            this.label_totalPass.Name = "label_totalPass";
            this.label_totalPass.Size = new System.Drawing.Size(13, 13);
            this.label_totalPass.TabIndex = 58;
            this.label_totalPass.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_scanStatus);
            this.groupBox1.Location = new System.Drawing.Point(153, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(193, 205);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.TabStop = false;
            // 
            // ProcessLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 254);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabel_fail);
            this.Controls.Add(this.linkLabel_warnings);
            this.Controls.Add(this.linkLabel_pass);
            this.Controls.Add(this.linkLabel_total);
            this.Controls.Add(this.label_totalErrors);
            this.Controls.Add(this.label_totalFiles);
            this.Controls.Add(this.label_totalWarnings);
            this.Controls.Add(this.label_totalPass);
            this.Controls.Add(this.listBox_processLogs);
            this.Controls.Add(this.button_exitProcessLogs);
            this.Controls.Add(this.button_deleteLog);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessLogs";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Integrity Scan Log Files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessLogs_FormClosing);
            this.Load += new System.EventHandler(this.ProcessLogs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_scanStatus)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button button_deleteLog;
        private System.Windows.Forms.Button button_exitProcessLogs;
        private System.Windows.Forms.ListBox listBox_processLogs;
        private System.Windows.Forms.LinkLabel linkLabel_fail;
        private System.Windows.Forms.LinkLabel linkLabel_warnings;
        private System.Windows.Forms.LinkLabel linkLabel_pass;
        private System.Windows.Forms.LinkLabel linkLabel_total;
        private System.Windows.Forms.PictureBox pictureBox_scanStatus;
        private System.Windows.Forms.Label label_totalErrors;
        private System.Windows.Forms.Label label_totalFiles;
        private System.Windows.Forms.Label label_totalWarnings;
        private System.Windows.Forms.Label label_totalPass;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
