/*
 * Shows the files queued on the parent's job and lets the user remove selected ones. On load, a
 * worker thread opens a queued-by-date search on the parent's job. It clears the list box, then
 * reads results one at a time, adding each filename on the UI thread through Invoke. Closing the
 * dialog sets a flag that the worker checks before each result. Removing a selection calls the job
 * for each chosen name and drops it from the list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;


namespace WHSAddIn
{
    public class QueuedFiles : Form
    {
        private System.ComponentModel.IContainer components;
        private ListBox listBox_queuedFiles;
        private Button button_delete;
        private Button button_exitFileQueue;
        private GroupBox groupBox1;
        private WHSTabExtender _Parent;
        /// <summary>
        /// Written on the UI thread by FormClosing and read by the worker loop, so a result already
        /// being fetched still completes before the loop sees it.
        /// </summary>
        private bool _bIsExiting = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueuedFiles));
            this.listBox_queuedFiles = new System.Windows.Forms.ListBox();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_exitFileQueue = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // listBox_queuedFiles
            // 
            this.listBox_queuedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.listBox_queuedFiles.FormattingEnabled = true;
            this.listBox_queuedFiles.Location = new System.Drawing.Point(12, 10);
            this.listBox_queuedFiles.Name = "listBox_queuedFiles";
            this.listBox_queuedFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_queuedFiles.Size = new System.Drawing.Size(632, 303);
            this.listBox_queuedFiles.TabIndex = 0;
            this.listBox_queuedFiles.SelectedIndexChanged += new System.EventHandler(this.listBox_queuedFiles_SelectedIndexChanged);
            // 
            // button_delete
            // 
            this.button_delete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.button_delete.Location = new System.Drawing.Point(12, 332);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(75, 23);
            this.button_delete.TabIndex = 2;
            this.button_delete.Text = "Remove";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_exitFileQueue
            // 
            this.button_exitFileQueue.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.button_exitFileQueue.Location = new System.Drawing.Point(569, 332);
            this.button_exitFileQueue.Name = "button_exitFileQueue";
            this.button_exitFileQueue.Size = new System.Drawing.Size(75, 23);
            this.button_exitFileQueue.TabIndex = 3;
            this.button_exitFileQueue.Text = "Exit";
            this.button_exitFileQueue.UseVisualStyleBackColor = true;
            this.button_exitFileQueue.Click += new System.EventHandler(this.button_exitFileQueue_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Location = new System.Drawing.Point(12, 321);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(632, 2);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // QueuedFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 364);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_exitFileQueue);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.listBox_queuedFiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(672, 402);
            this.Name = "QueuedFiles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Queued Files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QueuedFiles_FormClosing);
            this.Load += new System.EventHandler(this.QueuedFiles_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region Open
        public QueuedFiles(WHSTabExtender Parent)
        {
            _Parent = Parent;
            InitializeComponent();
            this.Text = Resources.str_queuedFiles;
            button_delete.Text = Resources.str_delete;
            button_exitFileQueue.Text = Resources.str_exit;

            // Stays disabled until the first selection change in the list enables it.
            button_delete.Enabled = false;
        }
        private void QueuedFiles_Load(object sender, EventArgs e)
        {
            // The search runs off the UI thread so the dialog can paint and respond while results
            // arrive one by one.
            Thread SearchThread = new Thread(DisplayFiles);
            SearchThread.Start();
        }
        private void button_search_Click(object sender, EventArgs e)
        {
        }
        #endregion


        private void DisplayFiles()
        {
            ICServeLib.Job Job = _Parent.ICJob;
            Int64 lSearch = Job.OpenSearch(ICServeLib.JobSearchType.JS_Queued_By_Date, "");
            // One search object is reused for every result, with each GetNextSearchObject call
            // overwriting it.
            ICServeLib.SearchObject SearchObj = new ICServeLib.SearchObjectClass();
            
            // List-box items are owned by the UI thread, so the clear is marshalled there rather
            // than done from this worker thread. The dialog can close before an Invoke runs; Invoke
            // then throws, and the listing ends.
            try
            {
                this.Invoke((ThreadStart)(() => { listBox_queuedFiles.Items.Clear(); }));
            }
            catch (InvalidOperationException)
            {
                return;
            }

            // The loop ends when FormClosing sets _bIsExiting, when the search returns an
            // invalid object, which marks the end of results, or when the dialog closed after
            // the check.
            while (!_bIsExiting)
            {
                Job.GetNextSearchObject(lSearch, SearchObj);
                if (!SearchObj.IsValid)
                {
                    return;
                }
                // The lambda captures the shared SearchObj, but Invoke blocks until it has run, so
                // Filename is read before the next call overwrites it.
                ThreadStart AddFileName = new ThreadStart(() => { listBox_queuedFiles.Items.Add(SearchObj.Filename); });
                try
                {
                    this.Invoke(AddFileName);
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }
        }
        private void QueuedFiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            _bIsExiting = true;
        }

        #region events
        private void listBox_queuedFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_delete.Enabled = true;
        }
        private void button_delete_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled and the wait cursor shown because removal runs on the UI
            // thread and blocks input until every name is processed.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            button_delete.Enabled = false;
            button_exitFileQueue.Enabled = false;
            ListBox.SelectedObjectCollection selectedFiles = listBox_queuedFiles.SelectedItems;
            
            // Names are copied out first because removing list items changes SelectedItems, and
            // changing a collection while enumerating it throws.
            System.Collections.ArrayList toDelete = new System.Collections.ArrayList();
            foreach (object file in selectedFiles)
            {
                toDelete.Add(file.ToString());
            }
            foreach (object file in toDelete)
            {
                string check = (string)file;
                // With an empty selection the copy is empty and nothing is removed.
                _Parent.ICJob.RemoveQueuedFile(check);
                listBox_queuedFiles.Items.Remove(check);
            }
            button_delete.Enabled = true;
            button_exitFileQueue.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        private void button_exitFileQueue_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
