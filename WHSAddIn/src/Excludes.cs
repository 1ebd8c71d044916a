using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICServeLib;

namespace WHSAddIn
{
    /// <summary>
    /// Lists the job's exclude patterns (files the service leaves unstamped), and adds and
    /// removes them. The caller flushes the settings once this dialog closes.
    /// </summary>
    public class Excludes : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox_excludes;
        private System.Windows.Forms.TextBox textBox_exclude;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_remove;
        private System.Windows.Forms.Button button_exit;

        WHSTabExtender _Parent;
        public Excludes(WHSTabExtender Parent)
        {
            _Parent = Parent;
            InitializeComponent();
            this.Text = Resources.str_set_exclude_title;
            button_add.Text = Resources.str_add;
            button_remove.Text = Resources.str_remove;
            button_exit.Text = Resources.str_exit;
            RefreshExcludes();
        }

        /// <summary>
        /// The list is rebuilt from the job rather than edited in place, so after every add or
        /// remove it shows what the job reports back.
        /// </summary>
        private void RefreshExcludes()
        {
            listBox_excludes.Items.Clear();
            Job job = _Parent.ICJob;
            for (int i = 0; i < job.ExcludeTypeCount; i++)
            {
                listBox_excludes.Items.Add(job.get_ExcludeTypeAtIndex(i));
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            // An empty pattern is not added.
            string pattern = textBox_exclude.Text.Trim();
            // Input made only of whitespace trims to empty and is ignored, and the text box keeps
            // what was typed.
            if (pattern.Length > 0)
            {
                _Parent.ICJob.AddExcludeType(pattern);
                textBox_exclude.Text = "";
                RefreshExcludes();
            }
        }

        private void button_remove_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click does nothing.
            if (listBox_excludes.SelectedItem != null)
            {
                // The selected item is the exact string RefreshExcludes read from the job, so it
                // names the entry to remove.
                _Parent.ICJob.RemoveExcludeType((string)listBox_excludes.SelectedItem);
                RefreshExcludes();
            }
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
            this.listBox_excludes = new System.Windows.Forms.ListBox();
            this.textBox_exclude = new System.Windows.Forms.TextBox();
            this.button_add = new System.Windows.Forms.Button();
            this.button_remove = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_excludes
            // 
            this.listBox_excludes.FormattingEnabled = true;
            this.listBox_excludes.Location = new System.Drawing.Point(12, 12);
            this.listBox_excludes.Name = "listBox_excludes";
            this.listBox_excludes.Size = new System.Drawing.Size(260, 160);
            this.listBox_excludes.TabIndex = 0;
            // 
            // textBox_exclude
            // 
            this.textBox_exclude.Location = new System.Drawing.Point(12, 182);
            this.textBox_exclude.Name = "textBox_exclude";
            this.textBox_exclude.Size = new System.Drawing.Size(179, 20);
            this.textBox_exclude.TabIndex = 1;
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(197, 180);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 23);
            this.button_add.TabIndex = 2;
            this.button_add.Text = "Add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_remove
            // 
            this.button_remove.Location = new System.Drawing.Point(12, 220);
            this.button_remove.Name = "button_remove";
            this.button_remove.Size = new System.Drawing.Size(75, 23);
            this.button_remove.TabIndex = 3;
            this.button_remove.Text = "Remove";
            this.button_remove.UseVisualStyleBackColor = true;
            this.button_remove.Click += new System.EventHandler(this.button_remove_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(197, 220);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 4;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // Excludes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 255);
            this.Controls.Add(this.listBox_excludes);
            this.Controls.Add(this.textBox_exclude);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.button_remove);
            this.Controls.Add(this.button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Excludes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excluded files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
