/*
 * Lets the user choose how the parent's ICJob watches files: in real time, daily at a chosen time,
 * or manually. The constructor shows the job's current FileMonitoringType in the radio buttons,
 * and each radio handler writes its mode back to ICJob as soon as it is selected. The daily start
 * time is copied from the picker only when the form closes, followed by a FlushSettings call on
 * ICEngine.
 */
using System;
using System.Windows.Forms;

namespace WHSAddIn
{
    public partial class ScheduleFileWatch : Form
    {
        private WHSTabExtender _Parent;
        public ScheduleFileWatch(WHSTabExtender Parent)
        {
            _Parent = Parent;
            this.InitializeComponent();
            this.dateTimePicker_daily.Enabled = false;
            this.Text = Resources.str_schedule_file_watching;
            this.label1.Text = Resources.str_how_to_scan;
                        this.radioButton_realTime.Text = Resources.str_real_time_automatically;
            this.radioButton_daily.Text = Resources.str_daily_at;
                        this.linkLabel_runManualScan.Text = Resources.str_manually_when_clicked;
                        this.button_exit.Text = Resources.str_exit;
            // Setting Checked here raises the matching CheckedChanged handler, which writes the
            // same mode back to ICJob; any mode other than real time or daily is shown as manual.
            if (_Parent.ICJob.FileMonitoringType == ICServeLib.FileMonitorType.FMT_RealTime)
            {
                this.radioButton_realTime.Checked = true;
            }
            else if (_Parent.ICJob.FileMonitoringType == ICServeLib.FileMonitorType.FMT_Daily)
            {
                this.radioButton_daily.Checked = true;
                this.dateTimePicker_daily.Enabled = true;
            }
            else
            {
                this.radioButton_manually.Checked = true;
            }
            // The picker is shown as a time-only spinner, so only the time-of-day part of
            // StartHour is edited here.
            this.dateTimePicker_daily.Value = _Parent.ICJob.StartHour;
            this.dateTimePicker_daily.Format = DateTimePickerFormat.Time;
            this.dateTimePicker_daily.ShowUpDown = true;
        }

        private void radioButton_realTime_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being cleared, so this guard lets only the
            // newly selected button write the mode.
            if (radioButton_realTime.Checked)
            {
                this.dateTimePicker_daily.Enabled = false;
                _Parent.ICJob.FileMonitoringType = ICServeLib.FileMonitorType.FMT_RealTime;

            }
        }

        private void radioButton_daily_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_daily.Checked)
            {
                this.dateTimePicker_daily.Enabled = true;
                _Parent.ICJob.FileMonitoringType = ICServeLib.FileMonitorType.FMT_Daily;
            }
        }

        private void radioButton_manually_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_manually.Checked)
            {
                this.dateTimePicker_daily.Enabled = false;
                _Parent.ICJob.FileMonitoringType = ICServeLib.FileMonitorType.FMT_Manually;
            }
        }

        private void linkLabel_runManualScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _Parent.ICJob.StartManualFolderWatch();
            MessageBox.Show(Resources.str_now_scanning, Resources.str_success, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// The Exit button's Close call also lands here, so StartHour is saved even when daily mode
        /// is not selected.
        /// </summary>
        private void ScheduleFileWatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._Parent.ICJob.StartHour = this.dateTimePicker_daily.Value;
            _Parent.ICEngine.FlushSettings();
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
