/*
 * Shows and checks an integrity stamp that the hash library keeps in a file's attributes. Browsing
 * picks a file, and updateFilename reads its stamp into a HashItem and fills the read-only date,
 * size and SHA1 boxes. CompareHash checks either a typed hash or a freshly calculated one against
 * that SHA1 box, so the box's text is the shared reference both compare paths rely on. The compare
 * and rescan buttons are enabled only while a valid stamp is shown, and userWait locks the inputs
 * during a rescan.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ICHashLib;
using DesktopClient.Properties;

namespace DesktopClient
{
	/// <summary>
	/// Summary description for Form_main.
	/// </summary>
	public class Form_main : Form
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Built in InitializeComponent. textBox_hashValue holds the stored hash as "0x" plus the
        /// library's hex string, and CompareHash matches against this text rather than against the
        /// HashItem itself.
        /// </summary>
        private GroupBox groupBox4;
        private PictureBox pictureBox_newScan;
        private Button button_runNewScan;
        private TextBox textBox_newHash;
        private Label label7;
        private GroupBox groupBox3;
        private PictureBox pictureBox_compareHash;
        private Button button_compareHash;
        private TextBox textBox_usersHash;
        private Label label6;
        private GroupBox groupBox2;
        private PictureBox pictureBox_hashExists;
        private TextBox textBox_fileSize;
        private Label label5;
        private TextBox textBox_hashValue;
        private Label label4;
        private TextBox textBox_integrityDate;
        private Label label3;
        private TextBox textBox_fileToView;
        private Button button_browse;
        private Button button_exit;

		/// <summary>
		/// Disposes the container only on an explicit Dispose call; when disposing is false,
		/// managed objects are left alone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_main));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox_newScan = new System.Windows.Forms.PictureBox();
            this.button_runNewScan = new System.Windows.Forms.Button();
            this.textBox_newHash = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox_compareHash = new System.Windows.Forms.PictureBox();
            this.button_compareHash = new System.Windows.Forms.Button();
            this.textBox_usersHash = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox_hashExists = new System.Windows.Forms.PictureBox();
            this.textBox_fileSize = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_hashValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_integrityDate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_fileToView = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_newScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_compareHash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hashExists)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox_newScan);
            this.groupBox4.Controls.Add(this.button_runNewScan);
            this.groupBox4.Controls.Add(this.textBox_newHash);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(12, 225);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(639, 63);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Compare hash via new integrity scan";
            // 
            // pictureBox_newScan
            // 
            this.pictureBox_newScan.Image = global::DesktopClient.Properties.Resources.caution;
            this.pictureBox_newScan.Location = new System.Drawing.Point(10, 19);
            this.pictureBox_newScan.Name = "pictureBox_newScan";
            this.pictureBox_newScan.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_newScan.TabIndex = 10;
            this.pictureBox_newScan.TabStop = false;
            // 
            // button_runNewScan
            // 
            this.button_runNewScan.Location = new System.Drawing.Point(113, 24);
            this.button_runNewScan.Name = "button_runNewScan";
            this.button_runNewScan.Size = new System.Drawing.Size(75, 23);
            this.button_runNewScan.TabIndex = 0;
            this.button_runNewScan.Text = "Rescan";
            this.button_runNewScan.UseVisualStyleBackColor = true;
            this.button_runNewScan.Click += new System.EventHandler(this.button_runNewScan_Click);
            // 
            // textBox_newHash
            // 
            this.textBox_newHash.Location = new System.Drawing.Point(340, 27);
            this.textBox_newHash.Name = "textBox_newHash";
            this.textBox_newHash.ReadOnly = true;
            this.textBox_newHash.Size = new System.Drawing.Size(288, 20);
            this.textBox_newHash.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(258, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "New Hash";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox_compareHash);
            this.groupBox3.Controls.Add(this.button_compareHash);
            this.groupBox3.Controls.Add(this.textBox_usersHash);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(12, 156);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(639, 63);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Compare hash";
            // 
            // pictureBox_compareHash
            // 
            this.pictureBox_compareHash.Image = global::DesktopClient.Properties.Resources.caution;
            this.pictureBox_compareHash.Location = new System.Drawing.Point(10, 21);
            this.pictureBox_compareHash.Name = "pictureBox_compareHash";
            this.pictureBox_compareHash.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_compareHash.TabIndex = 10;
            this.pictureBox_compareHash.TabStop = false;
            // 
            // button_compareHash
            // 
            this.button_compareHash.Location = new System.Drawing.Point(113, 23);
            this.button_compareHash.Name = "button_compareHash";
            this.button_compareHash.Size = new System.Drawing.Size(75, 23);
            this.button_compareHash.TabIndex = 0;
            this.button_compareHash.Text = "Compare";
            this.button_compareHash.UseVisualStyleBackColor = true;
            this.button_compareHash.Click += new System.EventHandler(this.button_compareHash_Click);
            // 
            // textBox_usersHash
            // 
            this.textBox_usersHash.Location = new System.Drawing.Point(340, 26);
            this.textBox_usersHash.Name = "textBox_usersHash";
            this.textBox_usersHash.Size = new System.Drawing.Size(288, 20);
            this.textBox_usersHash.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(258, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Your hash";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox_hashExists);
            this.groupBox2.Controls.Add(this.textBox_fileSize);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBox_hashValue);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox_integrityDate);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(638, 103);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current integrity stamp";
            // 
            // pictureBox_hashExists
            // 
            this.pictureBox_hashExists.Image = global::DesktopClient.Properties.Resources.caution;
            this.pictureBox_hashExists.Location = new System.Drawing.Point(10, 34);
            this.pictureBox_hashExists.Name = "pictureBox_hashExists";
            this.pictureBox_hashExists.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_hashExists.TabIndex = 6;
            this.pictureBox_hashExists.TabStop = false;
            // 
            // textBox_fileSize
            // 
            this.textBox_fileSize.Location = new System.Drawing.Point(339, 46);
            this.textBox_fileSize.Name = "textBox_fileSize";
            this.textBox_fileSize.ReadOnly = true;
            this.textBox_fileSize.Size = new System.Drawing.Size(288, 20);
            this.textBox_fileSize.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(257, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "File size";
            // 
            // textBox_hashValue
            // 
            this.textBox_hashValue.Location = new System.Drawing.Point(339, 73);
            this.textBox_hashValue.Name = "textBox_hashValue";
            this.textBox_hashValue.ReadOnly = true;
            this.textBox_hashValue.Size = new System.Drawing.Size(288, 20);
            this.textBox_hashValue.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(257, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "SHA1 hash";
            // 
            // textBox_integrityDate
            // 
            this.textBox_integrityDate.Location = new System.Drawing.Point(339, 20);
            this.textBox_integrityDate.Name = "textBox_integrityDate";
            this.textBox_integrityDate.ReadOnly = true;
            this.textBox_integrityDate.Size = new System.Drawing.Size(288, 20);
            this.textBox_integrityDate.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(257, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Date";
            // 
            // textBox_fileToView
            // 
            this.textBox_fileToView.Location = new System.Drawing.Point(12, 14);
            this.textBox_fileToView.Name = "textBox_fileToView";
            this.textBox_fileToView.ReadOnly = true;
            this.textBox_fileToView.Size = new System.Drawing.Size(638, 20);
            this.textBox_fileToView.TabIndex = 0;
            this.textBox_fileToView.Text = "filename";
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(681, 12);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 1;
            this.button_browse.Text = "Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(681, 265);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 5;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // Form_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 303);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.textBox_fileToView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_main";
            this.Text = "Integrity Checker";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_newScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_compareHash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hashExists)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #region Members
        /// <summary>
        /// One library instance serves both reading the stored stamp and computing a new hash.
        /// </summary>
        private Hashable _hashLib = new HashableClass();
        #endregion

        #region Initialise
        public Form_main()
		{
			InitializeComponent();

            textBox_fileToView.Text = "";
            pictureBox_hashExists.Image = Resources.caution;
            pictureBox_compareHash.Image = Resources.caution;
            pictureBox_newScan.Image = Resources.caution;
            // userWait(false) enables every button, so updateFilename must run after it to disable
            // compare and rescan again while no file is chosen.
            userWait(false);
            updateFilename();
        }
        #endregion

        #region Begin Layout
        
        /// <summary>
        /// Picks the largest binary unit (1024-based) the size reaches and formats it to two
        /// decimals, e.g. 1536 bytes is at least 1024 but under 1048576, so 1536 / 1024 gives
        /// "1.50" inserted into the KB format string; sizes under 1024 pass the raw integer to the
        /// bytes format.
        /// </summary>
        private static string FormatSize(Int64 nSize)
        {
            string strSize = string.Empty;

            // TB?
            if (nSize >= 1099511627776L)
            {
                double dSize = (double)nSize / 1099511627776.0;
                strSize = string.Format(Resources.str_format_tb, dSize.ToString("F2"));
            }
            else
            // GB?
            if (nSize >= 1073741824L)
            {
                double dSize = (double)nSize / 1073741824.0;
                strSize = string.Format(Resources.str_format_gb, dSize.ToString("F2"));
            }
            else
            // MB?
            if (nSize >= 1048576L)
            {
                double dSize = (double)nSize / 1048576.0;
                strSize = string.Format(Resources.str_format_mb, dSize.ToString("F2"));
            }
            else
            // KB?
            if (nSize >= 1024L)
            {
                double dSize = (double)nSize / 1024.0;
                strSize = string.Format(Resources.str_format_kb, dSize.ToString("F2"));
            }
            else
            {
                strSize = string.Format(Resources.str_format_bytes, nSize.ToString());
            }

            return strSize;
        }
        
        #endregion 


        #region Other Events

        /// <summary>
        /// Sets the wait cursor and disables the buttons and the user hash box while true; false
        /// re-enables all of them, including compare and rescan, whatever stamp state is shown.
        /// </summary>
        private void userWait(bool bWait)
        {
            if (bWait)
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                button_browse.Enabled = false;
                button_exit.Enabled = false;
                button_compareHash.Enabled = false;
                button_runNewScan.Enabled = false;
                textBox_usersHash.Enabled = false;
            }
            else
            {
                button_browse.Enabled = true;
                button_exit.Enabled = true;
                button_compareHash.Enabled = true;
                button_runNewScan.Enabled = true;
                textBox_usersHash.Enabled = true;
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion 

        #region Exit Button
        private void button_exit_Click(object sender, EventArgs e)
		{
			Close();
		}
        #endregion
        #region Filename for view box
        /// <summary>
        /// Clears the stamp boxes and disables both compare buttons first, so a file without a
        /// stamp never shows values left from the previous file. An empty filename only resets the
        /// icon.
        /// </summary>
        private void updateFilename()
        {
            textBox_integrityDate.Text = "";
            textBox_fileSize.Text = "";
            textBox_hashValue.Text = "";
            button_compareHash.Enabled = false;
            button_runNewScan.Enabled = false;

            if (textBox_fileToView.Text.Length > 0)
            {
                // ReadHashFromFileAttributes fills this item, and its Valid flag decides whether
                // the stamp fields are shown.
                HashItem hashItem = new HashItemClass();

                // any integrity hash?
                _hashLib.ReadHashFromFileAttributes(textBox_fileToView.Text, hashItem);

                if (hashItem.Valid)
                {
                    textBox_integrityDate.Text = hashItem.HashTime.ToLongTimeString() + " " + hashItem.HashTime.ToLongDateString();
                    textBox_fileSize.Text = FormatSize(hashItem.Filesize);
                    textBox_hashValue.Text = "0x" + hashItem.Hash;
                    pictureBox_hashExists.Image = Resources.running;
                    button_compareHash.Enabled = true;
                    button_runNewScan.Enabled = true;
                }
                else
                {
                    textBox_integrityDate.Text = "File does not contain an integrity stamp";
                    pictureBox_hashExists.Image = Resources.stopped;
                }
            }
            else
            {
                pictureBox_hashExists.Image = Resources.caution;
            }
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog browseTheFile = new OpenFileDialog();

            DialogResult result = browseTheFile.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The file name is only replaced when the dialog returns OK, so cancelling keeps
                // the current file and its displayed stamp.
                textBox_fileToView.Text = browseTheFile.FileName;
                updateFilename();
            }
        }
        #endregion

        #region Compare Hash Button

        private void DisplayHashCompare(bool bSuccess)
        {
            string strMessage;
            string strTitle;
            MessageBoxIcon messageIcon;

            if (bSuccess)
            {
                strMessage = "The integrity hash values matched";
                strTitle = "Success";
                messageIcon = MessageBoxIcon.Information;
            }
            else
            {
                strMessage = "The integrity hash values did not match";
                strTitle = "Error";
                messageIcon = MessageBoxIcon.Error;
            }


            MessageBoxEx.Show(this, strMessage, strTitle, MessageBoxButtons.OK, messageIcon);
        }

        /// <summary>
        /// Lowercases and trims the input, then makes it start with "0x": "X1A2B " becomes "x1a2b"
        /// and then "0x1a2b", and "1a2b" also becomes "0x1a2b". The result must equal the
        /// lowercased stamp box text exactly. Empty input becomes "0x", which cannot equal a shown
        /// stamp.
        /// </summary>
        private bool CompareHash(string hashToCompare)
        {
            bool bResult = false;
            string strHashValue = hashToCompare.ToLower().Trim();
            string strHashValueWS = textBox_hashValue.Text.ToLower();

            // normalise the hash value
            if (strHashValue.StartsWith("x"))
            {
                strHashValue = "0" + strHashValue;
            }
            else
                if (!strHashValue.StartsWith("0x"))
                {
                    strHashValue = "0x" + strHashValue;
                }

            if (strHashValue == strHashValueWS)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// The button is enabled only when a valid stamp is displayed, so the reference text is
        /// never empty here.
        /// </summary>
        private void button_compareHash_Click(object sender, EventArgs e)
        {
            bool bResult = CompareHash(textBox_usersHash.Text.ToLower());

            if (bResult)
            {
                pictureBox_compareHash.Image = Resources.running;
                DisplayHashCompare(true);
            }
            else
            {
                pictureBox_compareHash.Image = Resources.stopped;
                DisplayHashCompare(false);
            }

        }

        #endregion

        #region Run new integrity check

        private void button_runNewScan_Click(object sender, EventArgs e)
        {
            // Invoke called from the form's own thread runs this delegate on that thread before
            // returning, so the controls changed inside are updated on the thread that owns them.
            ThreadStart start = delegate()
            {
                userWait(true);
                HashItem hashItem = new HashItemClass();

                // Hashes the file's current contents into a new item; its Valid flag separates a
                // usable result from a failed calculation.
                _hashLib.CalculateHashFromFile(textBox_fileToView.Text, hashItem);
                if (hashItem.Valid)
                {
                    textBox_newHash.Text = "0x" + hashItem.Hash;

                    // The new hash is written with the same "0x" prefix, so CompareHash leaves it
                    // unchanged and only case is normalised.
                    bool bResult = CompareHash(textBox_newHash.Text);

                    if (bResult)
                    {
                        pictureBox_newScan.Image = Resources.running;
                        DisplayHashCompare(true);
                    }
                    else
                    {
                        pictureBox_newScan.Image = Resources.stopped;
                        DisplayHashCompare(false);
                    }
                }
                else
                {
                    // A failed calculation clears the new hash box and is reported as a mismatch.
                    textBox_newHash.Text = "";
                    pictureBox_newScan.Image = Resources.stopped;
                    DisplayHashCompare(false);
                }

                // Restores the buttons whichever branch ran.
                userWait(false);
            };

            Invoke(start);



        }
        #endregion
    }
}
