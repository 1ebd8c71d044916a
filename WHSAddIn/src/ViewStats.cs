/*
 * Shows the files from one integrity scan, looked up by its description, filtered by a single
 * ScanItemResult. The rows are filled when the form loads, by walking a first/next cursor on the
 * scan detail. Each file's status is turned into localized outcome text. A shared column sorter
 * keeps the current sort column and direction between header clicks, and the list is sorted again
 * on each click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICServeLib;

namespace WHSAddIn
{
    /// <summary>
    /// Lists the files of one integrity scan that have one result (or all of them), each with its
    /// outcome; a click on a column header sorts by it.
    /// </summary>
    public class ViewStats : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView_items;
        private System.Windows.Forms.ColumnHeader columnHeader_filename;
        private System.Windows.Forms.ColumnHeader columnHeader_result;
        private System.Windows.Forms.Button button_exit;

        WHSTabExtender _Parent;
        /// <summary>
        /// Key used to find the scan detail when the form loads.
        /// </summary>
        private string _Description;
        /// <summary>
        /// Filter passed to the cursor, so only items matching this result are listed.
        /// </summary>
        private ScanItemResult _Result;
        /// <summary>
        /// Holds the sort column and direction between clicks, and is attached as the list's item
        /// sorter.
        /// </summary>
        private ListViewColumnSorter _Sorter = new ListViewColumnSorter();

        public ViewStats(WHSTabExtender Parent, string Description, ScanItemResult Result)
        {
            _Parent = Parent;
            _Description = Description;
            _Result = Result;
            InitializeComponent();
            this.Text = Resources.str_viewIntegrityLogs;
            columnHeader_filename.Text = Resources.str_filename;
            columnHeader_result.Text = Resources.str_result;
            button_exit.Text = Resources.str_exit;
            listView_items.ListViewItemSorter = _Sorter;
        }

        /// <summary>
        /// Any status not listed here gets an empty string, so that row's Result cell is blank.
        /// </summary>
        private static string Outcome(ScanItemStatus Status)
        {
            switch (Status)
            {
                case ScanItemStatus.SIS_Success:
                    return Resources.str_integrityMatched;
                case ScanItemStatus.SIS_Fail:
                    return Resources.str_integrityMismatched;
                case ScanItemStatus.SIS_Missing_Source_File:
                    return Resources.str_fileMissing;
                case ScanItemStatus.SIS_No_Hash_Data:
                    return Resources.str_noHashFoundOnFile;
                default:
                    return "";
            }
        }

        private void ViewStats_Load(object sender, EventArgs e)
        {
            ScanDetail sd = new ScanDetailClass();
            // Fills sd in place with the scan that matches the description.
            _Parent.ICJob.GetScanDetailFromDescription(_Description, sd);
            ScanItem item = new ScanItemClass();
            // One ScanItem object is reused: each Get call overwrites it, and Valid turns false at
            // the end. When nothing matches, the loop body never runs and the list stays empty.
            for (sd.GetFirstScanItem(item, _Result); item.Valid; sd.GetNextScanItem(item))
            {
                // The filename and status are read now, before the next call overwrites item.
                ListViewItem row = new ListViewItem(item.Filename);
                row.SubItems.Add(Outcome(item.Status));
                listView_items.Items.Add(row);
            }
            // Ends the cursor once the walk is finished, including when no rows were found.
            sd.CloseFirstNextScanItem();
        }

        private void listView_items_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the same column reverses the order.
            if (e.Column == _Sorter.SortColumn && _Sorter.Order == SortOrder.Ascending)
            {
                _Sorter.Order = SortOrder.Descending;
            }
            else
            {
                // Trace: the first click on column 1 gives column 1 ascending, the second gives
                // descending, and a third falls through to here and gives ascending again. A click
                // on another column always starts ascending.
                _Sorter.SortColumn = e.Column;
                _Sorter.Order = SortOrder.Ascending;
            }
            // Sorts again using the sorter's updated column and direction.
            listView_items.Sort();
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
            this.listView_items = new System.Windows.Forms.ListView();
            this.columnHeader_filename = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_result = new System.Windows.Forms.ColumnHeader();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_items
            // 
            this.listView_items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_filename,
            this.columnHeader_result});
            this.listView_items.FullRowSelect = true;
            this.listView_items.Location = new System.Drawing.Point(12, 12);
            this.listView_items.Name = "listView_items";
            this.listView_items.Size = new System.Drawing.Size(632, 303);
            this.listView_items.TabIndex = 0;
            this.listView_items.UseCompatibleStateImageBehavior = false;
            this.listView_items.View = System.Windows.Forms.View.Details;
            this.listView_items.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_items_ColumnClick);
            // 
            // columnHeader_filename
            // 
            this.columnHeader_filename.Text = "File name";
            this.columnHeader_filename.Width = 400;
            // 
            // columnHeader_result
            // 
            this.columnHeader_result.Text = "Result";
            this.columnHeader_result.Width = 220;
            // 
            // button_exit
            // 
            this.button_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_exit.Location = new System.Drawing.Point(569, 329);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 1;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // ViewStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 364);
            this.Controls.Add(this.listView_items);
            this.Controls.Add(this.button_exit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewStats";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View integrity logs";
            this.Load += new System.EventHandler(this.ViewStats_Load);
            this.ResumeLayout(false);
        }
    }
}
