/*
 * Lists the stored scan records of the parent's ICJob and shows the totals of the selected one. On
 * load, one reused ScanDetail walks the records; each record's formatted creation date goes into
 * the list box and its Description goes into tagList at the same index. Selecting an entry looks
 * the record up again by that description, reads its counts and sets the labels and the status
 * icon. Delete removes the record and both entries at that index, and the four link labels open a
 * ViewStats dialog for the last selected record, filtered by result kind.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.HomeServer.Extensibility;
using ICServeLib;
using System.Threading;

namespace WHSAddIn
{
    public partial class ProcessLogs : Form
    {
        private WHSTabExtender _Parent;
        /// <summary>
        /// Holds each scan's Description, parallel to listBox_processLogs.Items: index i in both
        /// refers to the same record, so every add or remove must be made on both.
        /// </summary>
        private ArrayList tagList = new ArrayList();
        /// <summary>
        /// One ScanDetail is shared by enumeration, lookup and deletion; each ICJob call refills
        /// it, so its contents are valid only until the next call.
        /// </summary>
        private ScanDetail sd = new ScanDetail();

        /// <summary>
        /// Index handled by the last selection change, or -1 for none; the link-label handlers use
        /// it to pick the description.
        /// </summary>
        private int lastSelectedScan = -1;

        public ProcessLogs(WHSTabExtender Parent)
        {
            this._Parent = Parent;
            
            InitializeComponent();
            // Localized strings replace the designer defaults, so they must be set after
            // InitializeComponent has created the controls.
            this.Text = Resources.str_viewProcessedLogs;

            this.linkLabel_total.Text = Resources.str_total;
            this.linkLabel_pass.Text = Resources.str_pass;
            this.linkLabel_warnings.Text = Resources.str_warning;
            this.linkLabel_fail.Text = Resources.str_fail;
            this.button_deleteLog.Text = Resources.str_delete;
            this.button_exitProcessLogs.Text = Resources.str_exit;

        }

        private void ProcessLogs_Load(object sender, EventArgs e)
        {   
            // GetFirstScanDetail fills sd, the loop runs while sd.Valid holds, GetNextScanDetail
            // advances, and CloseFirstNextScanDetail ends the walk; with no records the loop body
            // never runs.
            _Parent.ICJob.GetFirstScanDetail(sd);
            while (sd.Valid)
            {
                this.listBox_processLogs.Items.Add(String.Format("{0}",sd.CreationDate.ToString("MM/dd/yy HH:mm:ss")));
                // The Description, not the displayed date text, is kept because it is the key that
                // GetScanDetailFromDescription uses later.
                tagList.Add(sd.Description);
                _Parent.ICJob.GetNextScanDetail(sd);              
            }
            _Parent.ICJob.CloseFirstNextScanDetail(sd);

            if (this.listBox_processLogs.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which loads the stats of the
                // first record; an empty list leaves the labels at their defaults.
                this.listBox_processLogs.SelectedIndex = 0;
            }
        }

        private void button_deleteLog_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // SelectedIndex is -1 when nothing is selected, and then nothing is deleted.
            int ID = this.listBox_processLogs.SelectedIndex;
            if( ID != -1)
            {
                _Parent.ICJob.GetScanDetailFromDescription(tagList[ID].ToString(), sd);
                sd.Delete();
                this.listBox_processLogs.Items.RemoveAt(ID);
                tagList.RemoveAt(ID);
            }

            this.Cursor = Cursors.Default;
        }
       
        private void listBox_processLogs_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = this.listBox_processLogs.SelectedIndex;

            // Returns early when the index has not changed since the last run, so the same record
            // is not looked up twice.
            if (idx == lastSelectedScan)
                return;

            lastSelectedScan = idx;

            // Clears the icon and shows dashes, with Delete disabled, until the stats are read;
            // idx is read again inside the delegate.
            this.Invoke(new ThreadStart(delegate()
            {
                this.Cursor = Cursors.WaitCursor;
                this.button_deleteLog.Enabled = false;

                idx = this.listBox_processLogs.SelectedIndex;
                this.pictureBox_scanStatus.Image = null;
                this.label_totalFiles.Text = "-";
                this.label_totalPass.Text = "-";
                this.label_totalWarnings.Text = "-";
                this.label_totalErrors.Text = "-";
            }));

            if (idx != -1)
            {
                DateTime dt = new DateTime();
                UInt64 TotalFiles = 0, TotalSuccess = 0, TotalWarnings = 0, TotalErrors = 0;

                _Parent.ICJob.GetScanDetailFromDescription(tagList[idx].ToString(),sd);
                // GetStats fills the date and the four counters through ref parameters.
                sd.GetStats(ref dt, ref TotalFiles, ref TotalSuccess, ref TotalWarnings, ref TotalErrors);

                this.Invoke(new ThreadStart(delegate()
                {
                    // Errors outrank warnings: for example, 0 errors and 3 warnings gives the
                    // caution image, and 0 of both gives the running image.
                    if (TotalErrors > 0)
                    {
                        this.pictureBox_scanStatus.Image = Resources.stopped;
                    }
                    else if (TotalWarnings>0)
                    {
                        this.pictureBox_scanStatus.Image = Resources.caution;
                    }
                    else
                    {
                        this.pictureBox_scanStatus.Image = Resources.running;
                    }

                    this.label_totalFiles.Text = TotalFiles.ToString();
                    this.label_totalPass.Text = TotalSuccess.ToString();
                    this.label_totalWarnings.Text = TotalWarnings.ToString();
                    this.label_totalErrors.Text = TotalErrors.ToString();
                }));
            }

            // Runs whether or not a record was selected, so the cursor and the Delete button are
            // always restored.
            this.Invoke(new ThreadStart(delegate()
            {
                this.Cursor = Cursors.Default;
                this.button_deleteLog.Enabled = true;
            }));
        }

        private void ProcessLogs_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void button_exitProcessLogs_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel_total_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens only after a selection; SIR_All asks ViewStats for every item of the scan, and
            // the modal dialog is disposed once it closes.
            if (lastSelectedScan != -1)
            {
                ViewStats vs = new ViewStats(_Parent, tagList[lastSelectedScan].ToString(), ScanItemResult.SIR_All);
                vs.ShowDialog();
                vs.Dispose();
            }
        }

        private void linkLabel_pass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lastSelectedScan != -1)
            {
                // Same as the total link, but filtered to SIR_Pass items.
                ViewStats vs = new ViewStats(_Parent, tagList[lastSelectedScan].ToString(), ScanItemResult.SIR_Pass);
                vs.ShowDialog();
                vs.Dispose();
            }
        }

        private void linkLabel_warnings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lastSelectedScan != -1)
            {
                // Filtered to SIR_Warning items.
                ViewStats vs = new ViewStats(_Parent, tagList[lastSelectedScan].ToString(), ScanItemResult.SIR_Warning);
                vs.ShowDialog();
                vs.Dispose();
            }
        }

        private void linkLabel_fail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lastSelectedScan != -1)
            {
                // Filtered to SIR_Fail items.
                ViewStats vs = new ViewStats(_Parent, tagList[lastSelectedScan].ToString(), ScanItemResult.SIR_Fail);
                vs.ShowDialog();
                vs.Dispose();
            }
        }
    }
}
