/*
 * Lets the user change the job's worker thread priority and the pause it takes after each file.
 * The constructor loads both values from the parent's ICJob into the controls. OK writes them
 * back, calls FlushSettings on the engine and closes the dialog. Exit closes the dialog without
 * writing anything back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICServeLib;

namespace WHSAddIn
{
    /// <summary>
    /// Sets how hard the service's worker runs: its thread priority, and how long it sleeps after
    /// each file it stamps.
    /// </summary>
    public class ResourceUsage : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_threadPriority;
        private System.Windows.Forms.ComboBox comboBox_threadPriority;
        private System.Windows.Forms.GroupBox groupBox_limitCpu;
        private System.Windows.Forms.Label label_sleep;
        private System.Windows.Forms.NumericUpDown numericUpDown_sleep;
        private System.Windows.Forms.Label label_millisecondsAfter;
        private System.Windows.Forms.Label label_hddAccess;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_exit;

        /// <summary>
        /// Owner of the job and engine objects that this dialog reads from and writes to.
        /// </summary>
        WHSTabExtender _Parent;
        public ResourceUsage(WHSTabExtender Parent)
        {
            _Parent = Parent;
            // The controls only exist after this call, so the localized texts below must come
            // after it.
            InitializeComponent();
            this.Text = Resources.str_resource_usage;
            label_threadPriority.Text = Resources.str_thread_priority;
            // Item i stands for ThreadPriority value i, from TP_Lowest to TP_Above_Normal.
            comboBox_threadPriority.Items.AddRange(new object[] { Resources.str_lowest, Resources.str_below_normal, Resources.str_normal, Resources.str_above_normal });
            groupBox_limitCpu.Text = Resources.str_limit_cpu;
            label_sleep.Text = Resources.str_sleep;
            label_millisecondsAfter.Text = Resources.str_milliseconds_after;
            label_hddAccess.Text = Resources.str_hdd_access;
            button_ok.Text = Resources.str_ok;
            button_exit.Text = Resources.str_exit;

            // The stored priority is used directly as the list index, so it has to be a value from
            // 0 to 3.
            comboBox_threadPriority.SelectedIndex = (int)_Parent.ICJob.ThreadPriority;
            // The stored value is clamped to the control's maximum of 10000, because a larger
            // Value would be rejected. For example, a stored 25000 shows as 10000, and pressing OK
            // would then save 10000.
            numericUpDown_sleep.Value = Math.Min(_Parent.ICJob.SleepAfterFile, numericUpDown_sleep.Maximum);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            _Parent.ICJob.ThreadPriority = (ICServeLib.ThreadPriority)comboBox_threadPriority.SelectedIndex;
            // The control's range of 0 to 10000 means this value always fits in a uint.
            _Parent.ICJob.SleepAfterFile = (uint)numericUpDown_sleep.Value;
            // This is called once, after both job properties are set.
            _Parent.ICEngine.FlushSettings();
            Close();
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            // Closes without touching ICJob, so any edits in the dialog are discarded.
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
            this.label_threadPriority = new System.Windows.Forms.Label();
            this.comboBox_threadPriority = new System.Windows.Forms.ComboBox();
            this.groupBox_limitCpu = new System.Windows.Forms.GroupBox();
            this.label_sleep = new System.Windows.Forms.Label();
            this.numericUpDown_sleep = new System.Windows.Forms.NumericUpDown();
            this.label_millisecondsAfter = new System.Windows.Forms.Label();
            this.label_hddAccess = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.groupBox_limitCpu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sleep)).BeginInit();
            this.SuspendLayout();
            // 
            // label_threadPriority
            // 
            this.label_threadPriority.AutoSize = true;
            this.label_threadPriority.Location = new System.Drawing.Point(19, 24);
            this.label_threadPriority.Name = "label_threadPriority";
            this.label_threadPriority.Size = new System.Drawing.Size(75, 13);
            this.label_threadPriority.TabIndex = 0;
            this.label_threadPriority.Text = "Thread priority";
            // 
            // comboBox_threadPriority
            // 
            this.comboBox_threadPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_threadPriority.Location = new System.Drawing.Point(130, 21);
            this.comboBox_threadPriority.Name = "comboBox_threadPriority";
            this.comboBox_threadPriority.Size = new System.Drawing.Size(150, 21);
            this.comboBox_threadPriority.TabIndex = 1;
            // 
            // groupBox_limitCpu
            // 
            this.groupBox_limitCpu.Controls.Add(this.label_sleep);
            this.groupBox_limitCpu.Controls.Add(this.numericUpDown_sleep);
            this.groupBox_limitCpu.Controls.Add(this.label_millisecondsAfter);
            this.groupBox_limitCpu.Controls.Add(this.label_hddAccess);
            this.groupBox_limitCpu.Location = new System.Drawing.Point(12, 56);
            this.groupBox_limitCpu.Name = "groupBox_limitCpu";
            this.groupBox_limitCpu.Size = new System.Drawing.Size(360, 90);
            this.groupBox_limitCpu.TabIndex = 2;
            this.groupBox_limitCpu.TabStop = false;
            this.groupBox_limitCpu.Text = "Limit CPU usage";
            // 
            // label_sleep
            // 
            this.label_sleep.AutoSize = true;
            this.label_sleep.Location = new System.Drawing.Point(7, 26);
            this.label_sleep.Name = "label_sleep";
            this.label_sleep.Size = new System.Drawing.Size(34, 13);
            this.label_sleep.TabIndex = 0;
            this.label_sleep.Text = "Sleep";
            // 
            // numericUpDown_sleep
            // 
            this.numericUpDown_sleep.Location = new System.Drawing.Point(60, 24);
            this.numericUpDown_sleep.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_sleep.Name = "numericUpDown_sleep";
            this.numericUpDown_sleep.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_sleep.TabIndex = 1;
            // 
            // label_millisecondsAfter
            // 
            this.label_millisecondsAfter.AutoSize = true;
            this.label_millisecondsAfter.Location = new System.Drawing.Point(136, 26);
            this.label_millisecondsAfter.Name = "label_millisecondsAfter";
            this.label_millisecondsAfter.Size = new System.Drawing.Size(140, 13);
            this.label_millisecondsAfter.TabIndex = 2;
            this.label_millisecondsAfter.Text = "milliseconds after each file";
            // 
            // label_hddAccess
            // 
            this.label_hddAccess.Location = new System.Drawing.Point(7, 52);
            this.label_hddAccess.Name = "label_hddAccess";
            this.label_hddAccess.Size = new System.Drawing.Size(345, 30);
            this.label_hddAccess.TabIndex = 3;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(297, 158);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(216, 158);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 4;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // ResourceUsage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 193);
            this.Controls.Add(this.label_threadPriority);
            this.Controls.Add(this.comboBox_threadPriority);
            this.Controls.Add(this.groupBox_limitCpu);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResourceUsage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resource usage";
            this.groupBox_limitCpu.ResumeLayout(false);
            this.groupBox_limitCpu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sleep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
