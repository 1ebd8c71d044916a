/*
 * Shows a menu of settings and maintenance links, each of which either opens another dialog
 * modally or acts directly on the parent's ICEngine. Every sub-dialog gets the same parent, is
 * shown with ShowDialog and is disposed once it returns. Diagnostic logging is toggled in the
 * engine and saved with FlushSettings, and UpdateDiagnosticLink keeps the toggle link's text in
 * step with the engine. Copying logs looks up the server's public share through the Home Server
 * SDK and asks the engine to copy the logs there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICServeLib;
using Microsoft.HomeServer.Controls;
using Microsoft.HomeServer.SDK.Interop.v1;
using Microsoft.HomeServer.Common.Client;

namespace WHSAddIn
{
    public class More : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_exitMore;
        private System.Windows.Forms.LinkLabel linkLabel_checkForNewVersion;
        private System.Windows.Forms.LinkLabel linkLabel_enableDisableDiagnosticLogging;
        private System.Windows.Forms.LinkLabel linkLabel_about;
        private System.Windows.Forms.LinkLabel linkLabel_copyDiagLogs;
        private System.Windows.Forms.LinkLabel linkLabel_newChangedWatching;
        /// <summary>
        /// Each picture box shows the dot image as a bullet beside one link.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.LinkLabel linkLabel_cpuUsage;
        private System.Windows.Forms.LinkLabel linkLabel_setExcludes;
        private System.Windows.Forms.PictureBox pictureBox7;

        /// <summary>
        /// Parent tab extender; its ICEngine holds the settings changed here, and it is passed on
        /// to every sub-dialog.
        /// </summary>
        WHSTabExtender _Parent;
        public More(WHSTabExtender Parent)
        {
            _Parent = Parent;
            InitializeComponent();
            this.Text = Resources.str_more;
            linkLabel_cpuUsage.Text = Resources.str_cpu_usage;
            linkLabel_setExcludes.Text = Resources.str_set_excludes;
            linkLabel_newChangedWatching.Text = Resources.set_set_new_changed_files;
            linkLabel_checkForNewVersion.Text = Resources.set_checkForNewVersion;
            linkLabel_copyDiagLogs.Text = Resources.str_copy_diag_logs;
            linkLabel_about.Text = Resources.str_about;
            button_exitMore.Text = Resources.str_exit;
            // The toggle link gets no fixed resource string above; its text depends on the
            // engine's current state.
            UpdateDiagnosticLink();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is turned off, so the form has no title-bar close button and the Exit button
        /// closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_exitMore = new System.Windows.Forms.Button();
            this.linkLabel_checkForNewVersion = new System.Windows.Forms.LinkLabel();
            this.linkLabel_enableDisableDiagnosticLogging = new System.Windows.Forms.LinkLabel();
            this.linkLabel_about = new System.Windows.Forms.LinkLabel();
            this.linkLabel_copyDiagLogs = new System.Windows.Forms.LinkLabel();
            this.linkLabel_newChangedWatching = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.linkLabel_cpuUsage = new System.Windows.Forms.LinkLabel();
            this.linkLabel_setExcludes = new System.Windows.Forms.LinkLabel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // button_exitMore
            // 
            this.button_exitMore.Location = new System.Drawing.Point(188, 229);
            this.button_exitMore.Name = "button_exitMore";
            this.button_exitMore.Size = new System.Drawing.Size(75, 23);
            this.button_exitMore.TabIndex = 0;
            this.button_exitMore.Text = "Exit";
            this.button_exitMore.UseVisualStyleBackColor = true;
            this.button_exitMore.Click += new System.EventHandler(this.button_exitMore_Click);
            // 
            // linkLabel_checkForNewVersion
            // 
            this.linkLabel_checkForNewVersion.AutoSize = true;
            this.linkLabel_checkForNewVersion.Location = new System.Drawing.Point(67, 116);
            this.linkLabel_checkForNewVersion.Name = "linkLabel_checkForNewVersion";
            this.linkLabel_checkForNewVersion.Size = new System.Drawing.Size(132, 13);
            this.linkLabel_checkForNewVersion.TabIndex = 3;
            this.linkLabel_checkForNewVersion.TabStop = true;
            this.linkLabel_checkForNewVersion.Text = "Check for software update";
            this.linkLabel_checkForNewVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_checkForNewVersion_LinkClicked);
            // 
            // linkLabel_enableDisableDiagnosticLogging
            // 
            this.linkLabel_enableDisableDiagnosticLogging.AutoSize = true;
            this.linkLabel_enableDisableDiagnosticLogging.Location = new System.Drawing.Point(67, 144);
            this.linkLabel_enableDisableDiagnosticLogging.Name = "linkLabel_enableDisableDiagnosticLogging";
            this.linkLabel_enableDisableDiagnosticLogging.Size = new System.Drawing.Size(128, 13);
            this.linkLabel_enableDisableDiagnosticLogging.TabIndex = 4;
            this.linkLabel_enableDisableDiagnosticLogging.TabStop = true;
            this.linkLabel_enableDisableDiagnosticLogging.Text = "Enable diagnostic logging";
            this.linkLabel_enableDisableDiagnosticLogging.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_enableDisableDiagnosticLogging_LinkClicked);
            // 
            // linkLabel_about
            // 
            this.linkLabel_about.AutoSize = true;
            this.linkLabel_about.Location = new System.Drawing.Point(67, 198);
            this.linkLabel_about.Name = "linkLabel_about";
            this.linkLabel_about.Size = new System.Drawing.Size(35, 13);
            this.linkLabel_about.TabIndex = 6;
            this.linkLabel_about.TabStop = true;
            this.linkLabel_about.Text = "About";
            this.linkLabel_about.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_about_LinkClicked);
            // 
            // linkLabel_copyDiagLogs
            // 
            this.linkLabel_copyDiagLogs.AutoSize = true;
            this.linkLabel_copyDiagLogs.Location = new System.Drawing.Point(67, 171);
            this.linkLabel_copyDiagLogs.Name = "linkLabel_copyDiagLogs";
            this.linkLabel_copyDiagLogs.Size = new System.Drawing.Size(104, 13);
            this.linkLabel_copyDiagLogs.TabIndex = 5;
            this.linkLabel_copyDiagLogs.TabStop = true;
            this.linkLabel_copyDiagLogs.Text = "Copy diagnostic logs";
            this.linkLabel_copyDiagLogs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_copyDiagLogs_LinkClicked);
            // 
            // linkLabel_newChangedWatching
            // 
            this.linkLabel_newChangedWatching.AutoSize = true;
            this.linkLabel_newChangedWatching.Location = new System.Drawing.Point(67, 89);
            this.linkLabel_newChangedWatching.Name = "linkLabel_newChangedWatching";
            this.linkLabel_newChangedWatching.Size = new System.Drawing.Size(184, 13);
            this.linkLabel_newChangedWatching.TabIndex = 2;
            this.linkLabel_newChangedWatching.TabStop = true;
            this.linkLabel_newChangedWatching.Text = "Configure new/changed file watching";
            this.linkLabel_newChangedWatching.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_newChangedWatching_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox1.Location = new System.Drawing.Point(51, 93);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(9, 9);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox2.Location = new System.Drawing.Point(51, 119);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 10);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox3.Location = new System.Drawing.Point(51, 147);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 10);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox4.Location = new System.Drawing.Point(51, 174);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(10, 10);
            this.pictureBox4.TabIndex = 9;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox5.Location = new System.Drawing.Point(51, 201);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(10, 10);
            this.pictureBox5.TabIndex = 10;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox6.Location = new System.Drawing.Point(52, 41);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(9, 9);
            this.pictureBox6.TabIndex = 11;
            this.pictureBox6.TabStop = false;
            // 
            // linkLabel_cpuUsage
            // 
            this.linkLabel_cpuUsage.AutoSize = true;
            this.linkLabel_cpuUsage.Location = new System.Drawing.Point(67, 37);
            this.linkLabel_cpuUsage.Name = "linkLabel_cpuUsage";
            this.linkLabel_cpuUsage.Size = new System.Drawing.Size(99, 13);
            this.linkLabel_cpuUsage.TabIndex = 1;
            this.linkLabel_cpuUsage.TabStop = true;
            this.linkLabel_cpuUsage.Text = "Set resource usage";
            this.linkLabel_cpuUsage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_cpuUsage_LinkClicked);
            // 
            // linkLabel_setExcludes
            // 
            this.linkLabel_setExcludes.AutoSize = true;
            this.linkLabel_setExcludes.Location = new System.Drawing.Point(67, 64);
            this.linkLabel_setExcludes.Name = "linkLabel_setExcludes";
            this.linkLabel_setExcludes.Size = new System.Drawing.Size(90, 13);
            this.linkLabel_setExcludes.TabIndex = 12;
            this.linkLabel_setExcludes.TabStop = true;
            this.linkLabel_setExcludes.Text = "Set excluded files";
            this.linkLabel_setExcludes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_setExcludes_LinkClicked);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::WHSAddIn.Resources.dot;
            this.pictureBox7.Location = new System.Drawing.Point(51, 68);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(9, 9);
            this.pictureBox7.TabIndex = 13;
            this.pictureBox7.TabStop = false;
            // 
            // More
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.linkLabel_setExcludes);
            this.Controls.Add(this.linkLabel_cpuUsage);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabel_newChangedWatching);
            this.Controls.Add(this.linkLabel_copyDiagLogs);
            this.Controls.Add(this.linkLabel_about);
            this.Controls.Add(this.linkLabel_enableDisableDiagnosticLogging);
            this.Controls.Add(this.linkLabel_checkForNewVersion);
            this.Controls.Add(this.button_exitMore);
            this.Name = "More";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "More";
            this.Load += new System.EventHandler(this.More_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reads the engine's flag on every call instead of caching it, so the link is right after
        /// any toggle; the text names the opposite action, for example the disable text when
        /// logging is on.
        /// </summary>
        private void UpdateDiagnosticLink()
        {
            if (_Parent.ICEngine.Diagnostics == true)
            {
                linkLabel_enableDisableDiagnosticLogging.Text = Resources.str_disable_diag;
            }
            else
            {
                linkLabel_enableDisableDiagnosticLogging.Text = Resources.str_enable_diag;
            }
        }

        private void linkLabel_checkForNewVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string szInstaller = String.Empty;
            string szVersion = String.Empty;

            // A failure of the version query is shown, and ends the handler.
            try
            {
                _Parent.ICEngine.IsNewVersionAvailable(ref szVersion, ref szInstaller);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format(Resources.str_update_check_failed, ex.Message), Resources.str_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A zero-length installer link from the query leads to the up-to-date message;
            // otherwise the link and version are given to UpdateSoftware before it is shown.
            if (szInstaller.Length == 0)
            {
                MessageBox.Show(Resources.str_up_to_date);
            }
            else
            {
                UpdateSoftware update = new UpdateSoftware(_Parent);
                update.SetLink(szInstaller);
                update.SetVersion(szVersion);
                update.ShowDialog();
                update.Dispose();
            }
        }

        private void linkLabel_enableDisableDiagnosticLogging_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Flips the flag, persists it with FlushSettings, and only then relabels the link, so
            // the label matches the saved state.
            _Parent.ICEngine.Diagnostics = !(_Parent.ICEngine.Diagnostics);
            _Parent.ICEngine.FlushSettings();
            UpdateDiagnosticLink();

        }

        private void linkLabel_about_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AboutBox about = new AboutBox(_Parent);
            about.ShowDialog();
            about.Dispose();
        }

        private void button_exitMore_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel_copyDiagLogs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string szShareToCopyOver = null;
            WHSInfo whsinfo = new WHSInfoClass();
            System.Array shareinfoAr = ((IWHSInfo2)whsinfo).GetShareInfo();
            // Walks the SDK's share list and keeps the first share whose name matches
            // ShareManager.PublicShareName ignoring case, converting its path with
            // GetUncFriendlyShare.
            foreach (IShareInfo shareinfo in shareinfoAr)
            {
                int res = String.Compare(shareinfo.Name, ShareManager.PublicShareName, true);
                if (res == 0)
                {
                    szShareToCopyOver = Utilities.GetUncFriendlyShare(shareinfo.Path);
                    break;
                }
            }

            string str;
            // If no share matched, the handler ends without copying anything or showing a message.
            if (szShareToCopyOver != null)
            {
                str = String.Format(Resources.str_logs_saved, szShareToCopyOver);
                // The confirmation text is built first but shown only after CopyDiagnosticLogs
                // returns.
                _Parent.ICEngine.CopyDiagnosticLogs(szShareToCopyOver);
                MessageBox.Show(str, Resources.str_success, MessageBoxButtons.OK);
            }
        }

        private void More_Load(object sender, EventArgs e)
        {
        }

        private void linkLabel_newChangedWatching_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ScheduleFileWatch osfw = new ScheduleFileWatch(_Parent);
            osfw.ShowDialog();
            osfw.Dispose();
        }

        private void linkLabel_cpuUsage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResourceUsage sru = new ResourceUsage(_Parent);
            sru.ShowDialog();
            sru.Dispose();
        }

        private void linkLabel_setExcludes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Excludes nonmon = new Excludes(_Parent);
            nonmon.ShowDialog();
            nonmon.Dispose();
            // Unlike the other sub-dialog links, this one calls FlushSettings after the dialog
            // closes, whatever its result.
            _Parent.ICEngine.FlushSettings();
        }
    }
}
