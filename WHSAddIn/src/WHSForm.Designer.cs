namespace WHSAddIn
{
	partial class WHSForm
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WHSForm));
			this.consoleToolBar_main = new Microsoft.HomeServer.Controls.ConsoleToolBar();
			this.toolStripButton_enable = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_disable = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox_status = new System.Windows.Forms.PictureBox();
			this.label_status = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label_lastFile = new System.Windows.Forms.Label();
			this.label_lastDate = new System.Windows.Forms.Label();
			this.label_totalFilesProcessed = new System.Windows.Forms.Label();
			this.label_totalFilesQueued = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.linkLabel_totalFilesProcessed = new System.Windows.Forms.LinkLabel();
			this.linkLabel_totalFilesQueued = new System.Windows.Forms.LinkLabel();
			this.label_licensedTo = new System.Windows.Forms.Label();
			this.linkLabel_searchFiles = new System.Windows.Forms.LinkLabel();
			this.linkLabel_runIntegrityScan = new System.Windows.Forms.LinkLabel();
			this.linkLabel_downloadClient = new System.Windows.Forms.LinkLabel();
			this.linkLabel_viewProcessLogs = new System.Windows.Forms.LinkLabel();
			this.linkLabel_more = new System.Windows.Forms.LinkLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label_productName = new System.Windows.Forms.Label();
			this.label_productVersion = new System.Windows.Forms.Label();
			this.linkLabel_purchaseLicense = new System.Windows.Forms.LinkLabel();
			this.linkLabel_pauseResumeOperation = new System.Windows.Forms.LinkLabel();
			this.linkLabel_enterLicenseKey = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.fancyListView_shares = new Microsoft.HomeServer.Controls.FancyListView();
			this.columnHeader_shareName = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_description = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_status = new System.Windows.Forms.ColumnHeader();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox_pauseResume = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.timer_periodic = new System.Windows.Forms.Timer(this.components);
			this.label_totalQueuedScans = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.linkLabel_scansQueued = new System.Windows.Forms.LinkLabel();
			this.label_lastScanDate = new System.Windows.Forms.Label();
			this.consoleToolBar_main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_pauseResume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.SuspendLayout();
			// 
			// consoleToolBar_main
			// 
			this.consoleToolBar_main.AutoSize = false;
			this.consoleToolBar_main.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("consoleToolBar_main.BackgroundImage")));
			this.consoleToolBar_main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.consoleToolBar_main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.consoleToolBar_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_enable,
            this.toolStripButton_disable});
			this.consoleToolBar_main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.consoleToolBar_main.Location = new System.Drawing.Point(0, 0);
			this.consoleToolBar_main.Name = "consoleToolBar_main";
			this.consoleToolBar_main.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.consoleToolBar_main.Size = new System.Drawing.Size(985, 31);
			this.consoleToolBar_main.TabIndex = 0;
			this.consoleToolBar_main.Text = "consoleToolBar1";
			// 
			// toolStripButton_enable
			// 
			this.toolStripButton_enable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_enable.Image")));
			this.toolStripButton_enable.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_enable.Name = "toolStripButton_enable";
			this.toolStripButton_enable.Size = new System.Drawing.Size(62, 28);
			this.toolStripButton_enable.Text = "Enable";
			this.toolStripButton_enable.Click += new System.EventHandler(this.toolStripButton_enable_Click);
			// 
			// toolStripButton_disable
			// 
			this.toolStripButton_disable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_disable.Image")));
			this.toolStripButton_disable.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_disable.Name = "toolStripButton_disable";
			this.toolStripButton_disable.Size = new System.Drawing.Size(65, 28);
			this.toolStripButton_disable.Text = "Disable";
			this.toolStripButton_disable.Click += new System.EventHandler(this.toolStripButton_disable_Click);
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Location = new System.Drawing.Point(0, 312);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(985, 31);
			this.panel1.TabIndex = 2;
			// 
			// pictureBox_status
			// 
			this.pictureBox_status.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox_status.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_status.Image")));
			this.pictureBox_status.Location = new System.Drawing.Point(15, 365);
			this.pictureBox_status.Name = "pictureBox_status";
			this.pictureBox_status.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_status.TabIndex = 3;
			this.pictureBox_status.TabStop = false;
			// 
			// label_status
			// 
			this.label_status.AutoSize = true;
			this.label_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_status.Location = new System.Drawing.Point(53, 377);
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(121, 20);
			this.label_status.TabIndex = 4;
			this.label_status.Text = "Status: Active";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 419);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Last File:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 440);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Last Date:";
			// 
			// label_lastFile
			// 
			this.label_lastFile.Location = new System.Drawing.Point(112, 419);
			this.label_lastFile.Name = "label_lastFile";
			this.label_lastFile.Size = new System.Drawing.Size(249, 13);
			this.label_lastFile.TabIndex = 9;
			this.label_lastFile.Text = "None";
			// 
			// label_lastDate
			// 
			this.label_lastDate.Location = new System.Drawing.Point(112, 440);
			this.label_lastDate.Name = "label_lastDate";
			this.label_lastDate.Size = new System.Drawing.Size(249, 13);
			this.label_lastDate.TabIndex = 10;
			this.label_lastDate.Text = "None";
			// 
			// label_totalFilesProcessed
			// 
			this.label_totalFilesProcessed.Location = new System.Drawing.Point(112, 461);
			this.label_totalFilesProcessed.Name = "label_totalFilesProcessed";
			this.label_totalFilesProcessed.Size = new System.Drawing.Size(249, 13);
			this.label_totalFilesProcessed.TabIndex = 11;
			this.label_totalFilesProcessed.Text = "None";
			// 
			// label_totalFilesQueued
			// 
			this.label_totalFilesQueued.Location = new System.Drawing.Point(112, 483);
			this.label_totalFilesQueued.Name = "label_totalFilesQueued";
			this.label_totalFilesQueued.Size = new System.Drawing.Size(249, 13);
			this.label_totalFilesQueued.TabIndex = 12;
			this.label_totalFilesQueued.Text = "None";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.groupBox1.Location = new System.Drawing.Point(382, 371);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(2, 179);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			// 
			// linkLabel_totalFilesProcessed
			// 
			this.linkLabel_totalFilesProcessed.AutoSize = true;
			this.linkLabel_totalFilesProcessed.Location = new System.Drawing.Point(12, 461);
			this.linkLabel_totalFilesProcessed.Name = "linkLabel_totalFilesProcessed";
			this.linkLabel_totalFilesProcessed.Size = new System.Drawing.Size(84, 13);
			this.linkLabel_totalFilesProcessed.TabIndex = 14;
			this.linkLabel_totalFilesProcessed.TabStop = true;
			this.linkLabel_totalFilesProcessed.Text = "Files Processed:";
			this.linkLabel_totalFilesProcessed.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_totalFilesProcessed_LinkClicked);
			// 
			// linkLabel_totalFilesQueued
			// 
			this.linkLabel_totalFilesQueued.AutoSize = true;
			this.linkLabel_totalFilesQueued.Location = new System.Drawing.Point(12, 483);
			this.linkLabel_totalFilesQueued.Name = "linkLabel_totalFilesQueued";
			this.linkLabel_totalFilesQueued.Size = new System.Drawing.Size(48, 13);
			this.linkLabel_totalFilesQueued.TabIndex = 15;
			this.linkLabel_totalFilesQueued.TabStop = true;
			this.linkLabel_totalFilesQueued.Text = "Queued:";
			this.linkLabel_totalFilesQueued.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_totalFilesQueued_LinkClicked);
			// 
			// label_licensedTo
			// 
			this.label_licensedTo.AutoSize = true;
			this.label_licensedTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_licensedTo.Location = new System.Drawing.Point(640, 419);
			this.label_licensedTo.Name = "label_licensedTo";
			this.label_licensedTo.Size = new System.Drawing.Size(124, 13);
			this.label_licensedTo.TabIndex = 16;
			this.label_licensedTo.Text = "Licensed to : trial version";
			// 
			// linkLabel_searchFiles
			// 
			this.linkLabel_searchFiles.AutoSize = true;
			this.linkLabel_searchFiles.Location = new System.Drawing.Point(429, 433);
			this.linkLabel_searchFiles.Name = "linkLabel_searchFiles";
			this.linkLabel_searchFiles.Size = new System.Drawing.Size(143, 13);
			this.linkLabel_searchFiles.TabIndex = 17;
			this.linkLabel_searchFiles.TabStop = true;
			this.linkLabel_searchFiles.Text = "Verify integrity stamp on a file";
			this.linkLabel_searchFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_searchFiles_LinkClicked);
			// 
			// linkLabel_runIntegrityScan
			// 
			this.linkLabel_runIntegrityScan.AutoSize = true;
			this.linkLabel_runIntegrityScan.Location = new System.Drawing.Point(429, 456);
			this.linkLabel_runIntegrityScan.Name = "linkLabel_runIntegrityScan";
			this.linkLabel_runIntegrityScan.Size = new System.Drawing.Size(107, 13);
			this.linkLabel_runIntegrityScan.TabIndex = 18;
			this.linkLabel_runIntegrityScan.TabStop = true;
			this.linkLabel_runIntegrityScan.Text = "Run an integrity scan";
			this.linkLabel_runIntegrityScan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_runIntegrityScan_LinkClicked);
			// 
			// linkLabel_downloadClient
			// 
			this.linkLabel_downloadClient.AutoSize = true;
			this.linkLabel_downloadClient.Location = new System.Drawing.Point(429, 502);
			this.linkLabel_downloadClient.Name = "linkLabel_downloadClient";
			this.linkLabel_downloadClient.Size = new System.Drawing.Size(161, 13);
			this.linkLabel_downloadClient.TabIndex = 19;
			this.linkLabel_downloadClient.TabStop = true;
			this.linkLabel_downloadClient.Text = "Download the PC client software";
			this.linkLabel_downloadClient.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_downloadClient_LinkClicked);
			// 
			// linkLabel_viewProcessLogs
			// 
			this.linkLabel_viewProcessLogs.AutoSize = true;
			this.linkLabel_viewProcessLogs.Location = new System.Drawing.Point(429, 480);
			this.linkLabel_viewProcessLogs.Name = "linkLabel_viewProcessLogs";
			this.linkLabel_viewProcessLogs.Size = new System.Drawing.Size(128, 13);
			this.linkLabel_viewProcessLogs.TabIndex = 20;
			this.linkLabel_viewProcessLogs.TabStop = true;
			this.linkLabel_viewProcessLogs.Text = "View integrity scan results";
			this.linkLabel_viewProcessLogs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_viewProcessLogs_LinkClicked);
			// 
			// linkLabel_more
			// 
			this.linkLabel_more.AutoSize = true;
			this.linkLabel_more.Location = new System.Drawing.Point(429, 526);
			this.linkLabel_more.Name = "linkLabel_more";
			this.linkLabel_more.Size = new System.Drawing.Size(31, 13);
			this.linkLabel_more.TabIndex = 21;
			this.linkLabel_more.TabStop = true;
			this.linkLabel_more.Text = "More";
			this.linkLabel_more.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_more_LinkClicked);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.groupBox2.Location = new System.Drawing.Point(602, 371);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(2, 179);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(403, 377);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(131, 20);
			this.label2.TabIndex = 23;
			this.label2.Text = "Common Tasks";
			// 
			// label_productName
			// 
			this.label_productName.AutoSize = true;
			this.label_productName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_productName.Location = new System.Drawing.Point(640, 373);
			this.label_productName.Name = "label_productName";
			this.label_productName.Size = new System.Drawing.Size(214, 13);
			this.label_productName.TabIndex = 24;
			this.label_productName.Text = "Integrity Checker for Windows Home Server";
			// 
			// label_productVersion
			// 
			this.label_productVersion.AutoSize = true;
			this.label_productVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_productVersion.Location = new System.Drawing.Point(640, 396);
			this.label_productVersion.Name = "label_productVersion";
			this.label_productVersion.Size = new System.Drawing.Size(66, 13);
			this.label_productVersion.TabIndex = 25;
			this.label_productVersion.Text = "Version 1.00";
			// 
			// linkLabel_purchaseLicense
			// 
			this.linkLabel_purchaseLicense.AutoSize = true;
			this.linkLabel_purchaseLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel_purchaseLicense.Location = new System.Drawing.Point(640, 484);
			this.linkLabel_purchaseLicense.Name = "linkLabel_purchaseLicense";
			this.linkLabel_purchaseLicense.Size = new System.Drawing.Size(111, 15);
			this.linkLabel_purchaseLicense.TabIndex = 26;
			this.linkLabel_purchaseLicense.TabStop = true;
			this.linkLabel_purchaseLicense.Text = "Purchase a license";
			this.linkLabel_purchaseLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_purchaseLicense_LinkClicked);
			// 
			// linkLabel_pauseResumeOperation
			// 
			this.linkLabel_pauseResumeOperation.AutoSize = true;
			this.linkLabel_pauseResumeOperation.Location = new System.Drawing.Point(429, 412);
			this.linkLabel_pauseResumeOperation.Name = "linkLabel_pauseResumeOperation";
			this.linkLabel_pauseResumeOperation.Size = new System.Drawing.Size(84, 13);
			this.linkLabel_pauseResumeOperation.TabIndex = 27;
			this.linkLabel_pauseResumeOperation.TabStop = true;
			this.linkLabel_pauseResumeOperation.Text = "Pause operation";
			this.linkLabel_pauseResumeOperation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_pauseResume_LinkClicked);
			// 
			// linkLabel_enterLicenseKey
			// 
			this.linkLabel_enterLicenseKey.AutoSize = true;
			this.linkLabel_enterLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabel_enterLicenseKey.Location = new System.Drawing.Point(640, 505);
			this.linkLabel_enterLicenseKey.Name = "linkLabel_enterLicenseKey";
			this.linkLabel_enterLicenseKey.Size = new System.Drawing.Size(116, 15);
			this.linkLabel_enterLicenseKey.TabIndex = 28;
			this.linkLabel_enterLicenseKey.TabStop = true;
			this.linkLabel_enterLicenseKey.Text = "Activate your license";
			this.linkLabel_enterLicenseKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_enterLicenseKey_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = WHSAddIn.Resources.search;
			this.pictureBox1.Location = new System.Drawing.Point(407, 430);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabIndex = 29;
			this.pictureBox1.TabStop = false;
			// 
			// fancyListView_shares
			// 
			this.fancyListView_shares.BitmapList = null;
			this.fancyListView_shares.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fancyListView_shares.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_shareName,
            this.columnHeader_description,
            this.columnHeader_status});
			this.fancyListView_shares.FullRowSelect = true;
			this.fancyListView_shares.Location = new System.Drawing.Point(0, 30);
			this.fancyListView_shares.MultiSelect = false;
			this.fancyListView_shares.Name = "fancyListView_shares";
			this.fancyListView_shares.OwnerDraw = true;
			this.fancyListView_shares.Size = new System.Drawing.Size(985, 285);
			this.fancyListView_shares.TabIndex = 1;
			this.fancyListView_shares.UseCompatibleStateImageBehavior = false;
			this.fancyListView_shares.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_shareName
			// 
			this.columnHeader_shareName.Text = "Name";
			this.columnHeader_shareName.Width = 330;
			// 
			// columnHeader_description
			// 
			this.columnHeader_description.Text = "Description";
			this.columnHeader_description.Width = 510;
			// 
			// columnHeader_status
			// 
			this.columnHeader_status.Text = "Watching";
			this.columnHeader_status.Width = 145;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::WHSAddIn.Resources.logs;
			this.pictureBox2.Location = new System.Drawing.Point(407, 477);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.TabIndex = 30;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox_pauseResume
			// 
			this.pictureBox_pauseResume.Image = global::WHSAddIn.Resources.pause;
			this.pictureBox_pauseResume.Location = new System.Drawing.Point(407, 409);
			this.pictureBox_pauseResume.Name = "pictureBox_pauseResume";
			this.pictureBox_pauseResume.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_pauseResume.TabIndex = 31;
			this.pictureBox_pauseResume.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::WHSAddIn.Resources.runcheck;
			this.pictureBox4.Location = new System.Drawing.Point(407, 455);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(16, 16);
			this.pictureBox4.TabIndex = 32;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = global::WHSAddIn.Resources.download;
			this.pictureBox5.Location = new System.Drawing.Point(407, 499);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(16, 16);
			this.pictureBox5.TabIndex = 33;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = global::WHSAddIn.Resources.more;
			this.pictureBox6.Location = new System.Drawing.Point(407, 523);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(16, 16);
			this.pictureBox6.TabIndex = 34;
			this.pictureBox6.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.groupBox3.Location = new System.Drawing.Point(643, 457);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(300, 2);
			this.groupBox3.TabIndex = 35;
			this.groupBox3.TabStop = false;
			// 
			// timer_periodic
			// 
			this.timer_periodic.Interval = 1000;
			this.timer_periodic.Tick += new System.EventHandler(this.timer_periodic_Tick);
			// 
			// label_totalQueuedScans
			// 
			this.label_totalQueuedScans.Location = new System.Drawing.Point(112, 506);
			this.label_totalQueuedScans.Name = "label_totalQueuedScans";
			this.label_totalQueuedScans.Size = new System.Drawing.Size(249, 13);
			this.label_totalQueuedScans.TabIndex = 37;
			this.label_totalQueuedScans.Text = "None";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 529);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(84, 13);
			this.label5.TabIndex = 36;
			this.label5.Text = "Last Scan Date:";
			// 
			// linkLabel_scansQueued
			// 
			this.linkLabel_scansQueued.AutoSize = true;
			this.linkLabel_scansQueued.Location = new System.Drawing.Point(12, 506);
			this.linkLabel_scansQueued.Name = "linkLabel_scansQueued";
			this.linkLabel_scansQueued.Size = new System.Drawing.Size(80, 13);
			this.linkLabel_scansQueued.TabIndex = 38;
			this.linkLabel_scansQueued.TabStop = true;
			this.linkLabel_scansQueued.Text = "Integrity Scans:";
			this.linkLabel_scansQueued.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_scansQueued_LinkClicked);
			// 
			// label_lastScanDate
			// 
			this.label_lastScanDate.Location = new System.Drawing.Point(112, 529);
			this.label_lastScanDate.Name = "label_lastScanDate";
			this.label_lastScanDate.Size = new System.Drawing.Size(249, 13);
			this.label_lastScanDate.TabIndex = 39;
			this.label_lastScanDate.Text = "None";
			// 
			// WHSForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::WHSAddIn.Resources.search;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.label_lastScanDate);
			this.Controls.Add(this.linkLabel_scansQueued);
			this.Controls.Add(this.label_totalQueuedScans);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox_pauseResume);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.linkLabel_enterLicenseKey);
			this.Controls.Add(this.linkLabel_pauseResumeOperation);
			this.Controls.Add(this.linkLabel_purchaseLicense);
			this.Controls.Add(this.label_productVersion);
			this.Controls.Add(this.label_productName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.linkLabel_more);
			this.Controls.Add(this.linkLabel_viewProcessLogs);
			this.Controls.Add(this.linkLabel_downloadClient);
			this.Controls.Add(this.linkLabel_runIntegrityScan);
			this.Controls.Add(this.linkLabel_searchFiles);
			this.Controls.Add(this.label_licensedTo);
			this.Controls.Add(this.linkLabel_totalFilesQueued);
			this.Controls.Add(this.linkLabel_totalFilesProcessed);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label_totalFilesQueued);
			this.Controls.Add(this.label_totalFilesProcessed);
			this.Controls.Add(this.label_lastDate);
			this.Controls.Add(this.label_lastFile);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label_status);
			this.Controls.Add(this.pictureBox_status);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.fancyListView_shares);
			this.Controls.Add(this.consoleToolBar_main);
			this.DoubleBuffered = true;
			this.Name = "WHSForm";
			this.Size = new System.Drawing.Size(985, 562);
			this.Load += new System.EventHandler(this.WHSForm_Load);
			this.consoleToolBar_main.ResumeLayout(false);
			this.consoleToolBar_main.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_pauseResume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
