namespace WHSAddIn
{
    partial class ScheduleFileWatch
    {
        private System.ComponentModel.IContainer components = null;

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
            this.radioButton_realTime = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_daily = new System.Windows.Forms.RadioButton();
            this.dateTimePicker_daily = new System.Windows.Forms.DateTimePicker();
            this.radioButton_manually = new System.Windows.Forms.RadioButton();
            this.linkLabel_runManualScan = new System.Windows.Forms.LinkLabel();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton_realTime
            // 
            this.radioButton_realTime.AutoSize = true;
            this.radioButton_realTime.Location = new System.Drawing.Point(110, 82);
            this.radioButton_realTime.Name = "radioButton_realTime";
            this.radioButton_realTime.Size = new System.Drawing.Size(142, 17);
            this.radioButton_realTime.TabIndex = 0;
            this.radioButton_realTime.TabStop = true;
            this.radioButton_realTime.Text = "Real time / Automatically";
            this.radioButton_realTime.UseVisualStyleBackColor = true;
            this.radioButton_realTime.CheckedChanged += new System.EventHandler(this.radioButton_realTime_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(451, 34);
            this.label1.TabIndex = 1;
            this.label1.Text = "How do you want Integrity Checker to scan for new and changed files?";
            // 
            // radioButton_daily
            // 
            this.radioButton_daily.AutoSize = true;
            this.radioButton_daily.Location = new System.Drawing.Point(110, 115);
            this.radioButton_daily.Name = "radioButton_daily";
            this.radioButton_daily.Size = new System.Drawing.Size(97, 17);
            this.radioButton_daily.TabIndex = 2;
            this.radioButton_daily.TabStop = true;
            this.radioButton_daily.Text = "Daily starting at";
            this.radioButton_daily.UseVisualStyleBackColor = true;
            this.radioButton_daily.CheckedChanged += new System.EventHandler(this.radioButton_daily_CheckedChanged);
            // 
            // dateTimePicker_daily
            // 
            this.dateTimePicker_daily.Location = new System.Drawing.Point(224, 115);
            this.dateTimePicker_daily.Name = "dateTimePicker_daily";
            this.dateTimePicker_daily.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker_daily.TabIndex = 3;
            // 
            // radioButton_manually
            // 
            this.radioButton_manually.AutoSize = true;
            this.radioButton_manually.Location = new System.Drawing.Point(110, 151);
            this.radioButton_manually.Name = "radioButton_manually";
            this.radioButton_manually.Size = new System.Drawing.Size(14, 13);
            this.radioButton_manually.TabIndex = 4;
            this.radioButton_manually.TabStop = true;
            this.radioButton_manually.UseVisualStyleBackColor = true;
            this.radioButton_manually.CheckedChanged += new System.EventHandler(this.radioButton_manually_CheckedChanged);
            // 
            // linkLabel_runManualScan
            // 
            this.linkLabel_runManualScan.AutoSize = true;
            this.linkLabel_runManualScan.Location = new System.Drawing.Point(125, 151);
            this.linkLabel_runManualScan.Name = "linkLabel_runManualScan";
            this.linkLabel_runManualScan.Size = new System.Drawing.Size(171, 13);
            this.linkLabel_runManualScan.TabIndex = 5;
            this.linkLabel_runManualScan.TabStop = true;
            this.linkLabel_runManualScan.Text = "Manually, whenever I click this link";
            this.linkLabel_runManualScan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_runManualScan_LinkClicked);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(443, 214);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 6;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // ScheduleFileWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 249);
            this.ControlBox = false;
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.linkLabel_runManualScan);
            this.Controls.Add(this.radioButton_manually);
            this.Controls.Add(this.dateTimePicker_daily);
            this.Controls.Add(this.radioButton_daily);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton_realTime);
            this.Name = "ScheduleFileWatch";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule file watching";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleFileWatch_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioButton_realTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_daily;
        private System.Windows.Forms.DateTimePicker dateTimePicker_daily;
        private System.Windows.Forms.RadioButton radioButton_manually;
        private System.Windows.Forms.LinkLabel linkLabel_runManualScan;
        private System.Windows.Forms.Button button_exit;
    }
}
