/*
 * Presents a console tab where the user picks which server shares the integrity-checking engine
 * watches, and shows the engine's status, counters and license state. The constructor starts the
 * engine and takes its first job, creating one that covers every file type if none exists. It then
 * fills the text from resources, builds the share list with icons and a right-click menu, and
 * starts a one-second timer. The enable and disable handlers add or remove a share path in the
 * job's folders and set a dirty flag. Each timer tick flushes settings once if that flag is set,
 * then redraws the status panel.
 */
using System;
using System.Windows.Forms;
using ICServeLib;
using Microsoft.HomeServer.Controls;
using Microsoft.HomeServer.SDK.Interop.v1;
using Microsoft.HomeServer.Common.Client;
using System.IO;

namespace WHSAddIn
{
	public partial class WHSForm : System.Windows.Forms.UserControl
	{
		// class members

		private System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();

		/// <summary>
		/// Owning tab extender. It supplies the engine, the URL-opening services and the resource
		/// manager, and every dialog opened here receives it.
		/// </summary>
		private WHSTabExtender _Parent;
		/// <summary>
		/// Engine taken from the parent. When it is null the constructor skips all setup, so the
		/// list stays empty and the timer never starts.
		/// </summary>
		private ICServeLib.ICEngine _IC;
		/// <summary>
		/// Context menu for the share list. Its items call the same handlers as the toolbar
		/// buttons.
		/// </summary>
		private Microsoft.HomeServer.Controls.RightClickMenu _RightClickMenu = new Microsoft.HomeServer.Controls.RightClickMenu();

		/// <summary>
		/// Set only when the constructor had to create a new job. The Load handler clears it and
		/// shows the login dialog that one time.
		/// </summary>
		private bool _bFirstRun;
		/// <summary>
		/// Dirty flag set by enable, disable and pause/resume. The timer tick clears it and
		/// flushes, so several changes within one second cost a single flush.
		/// </summary>
		private bool _bSettingsChanged;

		/// <summary>
		/// User read once in the constructor. The enable/disable handlers and RefreshLeftPanel
		/// check expiry on this cached object, while RefreshRightPanel asks the engine for a fresh
		/// one.
		/// </summary>
		public User _User;
		/// <summary>
		/// The single job this form edits: the engine's job at index 0.
		/// </summary>
		public Job _Job;

		// form controls

		private Microsoft.HomeServer.Controls.ConsoleToolBar consoleToolBar_main;
		private System.Windows.Forms.ToolStripButton toolStripButton_enable;
		private System.Windows.Forms.ToolStripButton toolStripButton_disable;
		/// <summary>
		/// Each row's Tag holds the share path. SubItems[2] is the watching column, which the
		/// handlers replace whole with a new ImageSubItem.
		/// </summary>
		private Microsoft.HomeServer.Controls.FancyListView fancyListView_shares;
		private System.Windows.Forms.ColumnHeader columnHeader_shareName;
		private System.Windows.Forms.ColumnHeader columnHeader_description;
		private System.Windows.Forms.ColumnHeader columnHeader_status;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox_status;
		private System.Windows.Forms.Label label_status;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label_lastFile;
		private System.Windows.Forms.Label label_lastDate;
		private System.Windows.Forms.Label label_totalFilesProcessed;
		private System.Windows.Forms.Label label_totalFilesQueued;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel linkLabel_totalFilesProcessed;
		private System.Windows.Forms.LinkLabel linkLabel_totalFilesQueued;
		private System.Windows.Forms.Label label_licensedTo;
		private System.Windows.Forms.LinkLabel linkLabel_searchFiles;
		private System.Windows.Forms.LinkLabel linkLabel_runIntegrityScan;
		private System.Windows.Forms.LinkLabel linkLabel_downloadClient;
		private System.Windows.Forms.LinkLabel linkLabel_viewProcessLogs;
		private System.Windows.Forms.LinkLabel linkLabel_more;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_productName;
		private System.Windows.Forms.Label label_productVersion;
		private System.Windows.Forms.LinkLabel linkLabel_purchaseLicense;
		private System.Windows.Forms.LinkLabel linkLabel_pauseResumeOperation;
		private System.Windows.Forms.LinkLabel linkLabel_enterLicenseKey;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox_pauseResume;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Ticks every 1000 ms, as set in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Timer timer_periodic;
		private System.Windows.Forms.Label label_totalQueuedScans;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.LinkLabel linkLabel_scansQueued;
		private System.Windows.Forms.Label label_lastScanDate;

		// form methods

		public WHSForm(WHSTabExtender Parent)
		{
			// Must run first, because everything below touches the designer-created controls.
			InitializeComponent();

			_Parent = Parent;
			_IC = _Parent.ICEngine;

			// All setup, including the menu, images, share rows and timer, happens only when an
			// engine is present.
			if(_IC != null)
			{
				// create and initialize the engine and job
				_IC.SyncStartup();
				// Only the first job is ever used. A null result means no job exists yet.
				_Job = _IC.GetJobAtIndex(0);
				if(_Job == null)
				{
					// The new job is named from the current long date followed by the long time.
					_Job = _IC.CreateJob(DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());

					//default to all files for new jobs otherwise jpgs etc. will be missed
					_Job.AddFileType("*");

					// Writes the new job and its wildcard file type through the engine before the
					// user can change anything.
					_IC.FlushSettings();

					// first time run
					_bFirstRun = true;
				}
				// Fetched after the job is settled, because RefreshLeftPanel and the click
				// handlers read _User.
				_User = _IC.GetUser();

				// set all static text
				label2.Text = Resources.str_common_tasks;

				label1.Text = Resources.str_lastFile;
				label4.Text = Resources.str_lastDate;
				label5.Text = Resources.str_lastScanDate;

				linkLabel_totalFilesProcessed.Text = Resources.str_filesProcessed;
				linkLabel_totalFilesQueued.Text = Resources.str_filesQueued;

				linkLabel_purchaseLicense.Text = Resources.str_purchaseLicense;
				linkLabel_enterLicenseKey.Text = Resources.str_activateLicence;

				columnHeader_description.Text = Resources.str_shareDescription;
				columnHeader_shareName.Text = Resources.str_shareName;
				columnHeader_status.Text = Resources.str_shareStatus;

				linkLabel_searchFiles.Text = Resources.str_verify_integrity_of_file;	
				linkLabel_runIntegrityScan.Text = Resources.str_run_integrity_scan;

				linkLabel_viewProcessLogs.Text = Resources.str_viewProcessedLogs;
				linkLabel_downloadClient.Text = Resources.str_download_client;
				
				linkLabel_more.Text = Resources.str_more;

				toolStripButton_enable.Text = Resources.str_enable;
				toolStripButton_disable.Text = Resources.str_disable;	

				linkLabel_scansQueued.Text = Resources.str_integrity_scans;

				// contents of right panel may be different depending on
				// user's license version
				RefreshRightPanel();
				// The right panel is drawn first. UpdatePauseResume reads _Job.UserPaused to set
				// the pause link's icon and text, then calls RefreshLeftPanel itself.
				RefreshLeftPanel();
				UpdatePauseResume();

				// build a right-click menu
				RightClickMenuItem mi_enableShare = new RightClickMenuItem();
				mi_enableShare.Text = Resources.str_enable;
				mi_enableShare.Visible = true;
				// Menu items reuse the toolbar click handlers, so both paths act on the selected
				// row and share the expiry check.
				mi_enableShare.Click += new EventHandler(this.toolStripButton_enable_Click);
				_RightClickMenu.Items.Add(mi_enableShare);

				RightClickMenuItem mi_disableShare = new RightClickMenuItem();
				mi_disableShare.Text = Resources.str_disable;
				mi_disableShare.Visible = true;
				mi_disableShare.Click += new EventHandler(this.toolStripButton_disable_Click);
				_RightClickMenu.Items.Add(mi_disableShare);

				// put it on my fancy list
				fancyListView_shares.ContextMenuStrip =  _RightClickMenu;

				// initialize shares list
				this.imageList.ImageSize = new System.Drawing.Size(32,32);
				// Images are added in a fixed order because AddShare and the watching column refer
				// to them by position. Inserting an image earlier would shift every later index.
				this.imageList.ColorDepth = ColorDepth.Depth32Bit;

				//0 Red X
				this.imageList.Images.Add(CommonImages.ErrorImage32x32);
				//1 Photos
				this.imageList.Images.Add(CommonImages.PhotosIcon32x32);
				//2 Music
				this.imageList.Images.Add(CommonImages.MusicIcon32x32);
				//3 Videos
				this.imageList.Images.Add(CommonImages.VideosIcon32x32);
				//4 Public
				this.imageList.Images.Add(CommonImages.PublicIcon32x32);				
				//5 Software
				this.imageList.Images.Add(CommonImages.SoftwareIcon32x32);
				//6 RecordedTV
				this.imageList.Images.Add(CommonImages.RecordedTVIcon32x32);
				//7 Unkown
				this.imageList.Images.Add(CommonImages.SharedFolderIcon32x32);
				//8 DupDisabledIcon
				this.imageList.Images.Add(CommonImages.DupDisabledIcon);
				//9 DupEnabledIcon
				this.imageList.Images.Add(CommonImages.DupEnabledIcon);
				//10 Healthy
				this.imageList.Images.Add("Healthy",CommonImages.StatusHealthy32);
				//11 Warning
				this.imageList.Images.Add("Warning", CommonImages.WarningImage32x32);

				// Rows added below pick their icons from this list by index.
				fancyListView_shares.SmallImageList = this.imageList;

				WHSInfo whsInfo = new WHSInfoClass();
				// Each share the server reports becomes one row through AddShare.
				IShareInfo[] shareArray = (IShareInfo[]) whsInfo.GetShareInfo();
				foreach (IShareInfo share in shareArray)
				{
					AddShare(share);
				}

				// Started only after the job and rows exist, since each tick may call
				// _IC.FlushSettings and always redraws the status panel.
				timer_periodic.Start();
			}
		}

		/// <summary>
		/// Decides whether a share path is one of the job's folders. It lower-cases the path,
		/// appends a backslash if there is none, and compares for exact equality with each
		/// lower-cased folder. For example, "D:\Shares\Music" becomes "d:\shares\music\" and
		/// matches a stored "D:\Shares\Music\". The uint counter is decremented before use, so a
		/// FolderCount of 0 skips the loop instead of wrapping.
		/// </summary>
		private bool IsShareEnabled(string Share)
		{
			bool bEnabled = false;

			uint iFolderIndex = _Job.FolderCount;
			Share = Share.ToLower();
			if(Share.EndsWith(@"\") == false)
				Share += @"\";
			while(iFolderIndex > 0)
			{
				iFolderIndex--;
				string currentFolder = _Job.get_FolderAtIndex(iFolderIndex);
				if(currentFolder.ToLower() == Share)
				{
					bEnabled = true;
					break;
				}
			}

			return bEnabled;
		}

		/// <summary>
		/// Builds one row: the name, an icon chosen by a case-insensitive match against the
		/// well-known share names (index 7 for any other share), the description, and the watching
		/// state from IsShareEnabled.
		/// </summary>
		private void AddShare(IShareInfo share)
		{
			ListViewItem item = new ListViewItem();
			item.Text = share.Name;
			if (string.Compare(share.Name, ShareManager.PhotosShareName, true) == 0)
			{
				item.ImageIndex = 1;
			}
			else if (string.Compare(share.Name, ShareManager.MusicShareName, true) == 0)
			{
				item.ImageIndex = 2;
			}
			else if (string.Compare(share.Name, ShareManager.VideosShareName, true) == 0)
			{
				item.ImageIndex = 3;
			}
			else if (string.Compare(share.Name, ShareManager.PublicShareName, true) == 0)
			{
				item.ImageIndex = 4;
			}
			else if (string.Compare(share.Name, ShareManager.SoftwareShareName, true) == 0)
			{
				item.ImageIndex = 5;
			}
			else if (string.Compare(share.Name, ShareManager.RecordedTVShareName, true) == 0)
			{
				item.ImageIndex = 6;
			}
			else
			{
				item.ImageIndex = 7;
			}
			// The row is added before its sub-items. The description becomes column 1 and the
			// watching cell column 2, matching the SubItems[2] index used elsewhere.
			fancyListView_shares.Items.Add(item);
			item.SubItems.Add(share.Description);
			// The path in Tag is the key RefreshShares matches on and the path the enable/disable
			// handlers pass to the job.
			item.Tag = share.Path;
			FancyListView.ImageSubItem sub = new FancyListView.ImageSubItem();
			if(IsShareEnabled(share.Path) == true)
			{
				sub.Text = Resources.str_yes;
				sub.ImageIndex = 9;
			}
			else
			{
				sub.Text = Resources.str_no;
				sub.ImageIndex = 8;
			}
			item.SubItems.Add(sub);
		}

		/// <summary>
		/// Shows the login dialog modally, disposes it, then redraws only the license panel so a
		/// new license shows at once.
		/// </summary>
		private void LoginUser()
		{
			login oLogin = new login(_Parent);
			oLogin.ShowDialog();
			oLogin.Dispose();

			RefreshRightPanel();
		}

		/// <summary>
		/// Load runs after the constructor, so for a newly created job the login dialog appears
		/// when the tab is first shown.
		/// </summary>
		private void WHSForm_Load(object sender, System.EventArgs e)
		{
			if(_bFirstRun == true)
			{
				_bFirstRun = false;
				LoginUser();
			}
		}
		/// <summary>
		/// Fills product name and version from the engine. A trial user gets the trial text and
		/// both the purchase and activate links. Any other user gets their name, e.g. "&lt;licensed
		/// to&gt; : &lt;name&gt;", and both links are hidden.
		/// </summary>
		public void RefreshRightPanel()
		{
			User user = _IC.GetUser();
			label_productName.Text = _IC.ApplicationName;
			label_productVersion.Text = string.Format("{0} : {1}", Resources.str_version, _IC.ApplicationVersion);
			if(user.IsTrial == true)
			{
				label_licensedTo.Text = string.Format("{0} : {1}", Resources.str_licensed_to, Resources.str_trial_user);
				linkLabel_purchaseLicense.Visible = true;
				linkLabel_enterLicenseKey.Visible = true;
			}
			else
			{
				label_licensedTo.Text = string.Format("{0} : {1}", Resources.str_licensed_to, user.Name);
				linkLabel_purchaseLicense.Visible = false;
				linkLabel_enterLicenseKey.Visible = false;
			}
		}
		/// <summary>
		/// Redraws the status block and counters. An expired user strips every folder from the job
		/// and marks every row as not watched. Otherwise the status shows the monitoring mode, or
		/// paused. With no job, only the unconfigured status is shown.
		/// </summary>
		public void RefreshLeftPanel()
		{
			if(_Job != null)
			{
				if(_User.IsExpired == true)
				{
					label_status.Text = string.Format("{0}: {1}", Resources.str_status, Resources.str_expiredTrial);
					pictureBox_status.Image = Resources.stopped;

					bool bFoldersRemoved = false;

					uint iFolderIndex = _Job.FolderCount;
					// Removes folders from the highest index down, so removing one does not shift
					// the indices still to be visited.
					while(iFolderIndex > 0)
					{
						iFolderIndex--;
						string folder = _Job.get_FolderAtIndex(iFolderIndex);
						_Job.RemoveFolder(folder);
						bFoldersRemoved = true;
					}

					// The flush and row reset happen only when folders were actually removed.
					// Later ticks, finding no folders, do nothing extra.
					if(bFoldersRemoved == true)
					{
						for(int i = 0 ; i < fancyListView_shares.Items.Count ; i++)
						{
							ListViewItem li = fancyListView_shares.Items[i];
							FancyListView.ImageSubItem sub = new FancyListView.ImageSubItem();
							sub.Text = Resources.str_no;
							sub.ImageIndex = 8;
							li.SubItems[2] = sub;
						}

						_IC.FlushSettings();
					}
				}
				else if(_Job.UserPaused == false)
				{
					string status = Resources.str_real_time;
					// Daily maps to scheduled and manual to manual. Any other monitoring type
					// keeps the real-time text.
					if(_Job.FileMonitoringType == FileMonitorType.FMT_Daily)
						status = Resources.str_scheduled;
					else if(_Job.FileMonitoringType == FileMonitorType.FMT_Manually)
						status = Resources.str_manual;
							
					label_status.Text = string.Format("{0}: {1}", Resources.str_status, status);
					pictureBox_status.Image = Resources.running;
				}
				else
				{
					label_status.Text = string.Format("{0}: {1}", Resources.str_status, Resources.str_paused);
					pictureBox_status.Image = Resources.caution;
				}
				// An empty LastFile gives an empty file name, and that case shows none for both
				// the file and its date.
				label_lastFile.Text = Path.GetFileName(_Job.LastFile);
				if(label_lastFile.Text.Length == 0)
				{
					label_lastFile.Text = Resources.str_none;
					label_lastDate.Text = Resources.str_none;
				}
				else
				{
					label_lastDate.Text = _Job.LastDate.ToLongTimeString() + " " + _Job.LastDate.ToLongDateString();
				}
				
				// Shows, for example, 12 files as "12 <files>, <size>", with the size text
				// produced by Utilities.FormatSize from TotalBytesProcessed.
				label_totalFilesProcessed.Text = string.Format("{0} {1}, {2}", _Job.TotalFilesProcessed, Resources.str_files, Utilities.FormatSize(_Job.TotalBytesProcessed));
				label_totalFilesQueued.Text = string.Format("{0} {1}, {2} {3}", _Job.TotalFilesQueued, Resources.str_files, _Job.QueuedFolderCount, Resources.str_folders);

				// A scan date in year 2000 or earlier is shown as none.
				if(_Job.LastScanDate.Year > 2000)
				{
					label_lastScanDate.Text = _Job.LastScanDate.ToLongTimeString() + " " + _Job.LastScanDate.ToLongDateString();
				}
				else
				{
					label_lastScanDate.Text = Resources.str_none;
				}

				label_totalQueuedScans.Text = string.Format("{0} {1}, {2} {3}", _Job.TotalIntegrityScans.ToString(), Resources.str_completed, _Job.PendingIntegrityScans.ToString(), Resources.str_queued);
			}
			else
			{
				label_status.Text = string.Format("{0}: {1}", Resources.str_status, Resources.str_unconfigured);
				pictureBox_status.Image = Resources.stopped;
			}
		}
		/// <summary>
		/// Brings the list in line with the server's current shares in two passes, comparing paths
		/// without regard to case. The first adds shares that have no row. The second removes rows
		/// whose path is no longer reported. Rows that stay keep their current watching column.
		/// </summary>
		public void RefreshShares()
		{
			WHSInfo whsInfo = new WHSInfoClass();
			IShareInfo[] shareArray = (IShareInfo[]) whsInfo.GetShareInfo();

			foreach (IShareInfo share in shareArray)
			{
				bool bFound = false;
				foreach(ListViewItem item in fancyListView_shares.Items)
				{
					string sharePath = (string)item.Tag;
					if(share.Path.ToLower() == sharePath.ToLower())
					{
						bFound = true;
						break;
					}
				}
				if(bFound == false)
				{
					AddShare(share);
				}
			}
			foreach(ListViewItem item in fancyListView_shares.Items)
			{
				bool bFound = false;
				string sharePath = (string)item.Tag;
				foreach (IShareInfo share in shareArray)
				{
					if(share.Path.ToLower() == sharePath.ToLower())
					{
						bFound = true;
						break;
					}
				}
				if(bFound == false)
				{
					item.Remove();
				}
			}
		}
		private void linkLabel_enterLicenseKey_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LoginUser();
		}

		private void linkLabel_purchaseLicense_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the purchase page through the parent's services rather than starting a browser
			// directly.
			_Parent.ICServices.OpenUrl("https://www.vendor.example/esellerate/buy_now.asp?t=ic-whs");
		}

		/// <summary>
		/// Swaps the icon and link text to offer the opposite action, then redraws the status so it
		/// shows paused or running.
		/// </summary>
		private void UpdatePauseResume()
		{
			if(_Job.UserPaused == true)
			{
				pictureBox_pauseResume.Image = Resources.resume;
				linkLabel_pauseResumeOperation.Text = Resources.str_resume_operation;
			}
			else
			{
				pictureBox_pauseResume.Image = Resources.pause;
				linkLabel_pauseResumeOperation.Text = Resources.str_pause_operation;
			}

			RefreshLeftPanel();
		}

		private void linkLabel_pauseResume_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The new pause state is written out on the next timer tick through the dirty flag,
			// not here.
			_Job.UserPaused = !_Job.UserPaused;
			UpdatePauseResume();

			_bSettingsChanged = true;
		}

		private void toolStripButton_enable_Click(object sender, System.EventArgs e)
		{
			// An expired user gets the login dialog instead, and the job is left unchanged.
			if(_User.IsExpired == true)
			{
				LoginUser();
				return;
			}
			if(fancyListView_shares.SelectedItems.Count == 0)
				return;
			// The list allows one selection, so the first selected row's index identifies the row
			// to change.
			ListViewItem item = fancyListView_shares.Items[fancyListView_shares.SelectedItems[0].Index];
			string sharePath = (string)item.Tag;
			if(sharePath.Length > 0)
			{
				if(_Job != null)
				{
					// The watching cell is set to yes directly, without re-reading the job's
					// folders.
					_Job.AddFolder(true, true, sharePath);
					
					_bSettingsChanged = true;

					FancyListView.ImageSubItem sub = new FancyListView.ImageSubItem();
					sub.Text = Resources.str_yes;
					sub.ImageIndex = 9;
					item.SubItems[2] = sub;
				}
			}
		}

		private void toolStripButton_disable_Click(object sender, System.EventArgs e)
		{
			if(_User.IsExpired == true)
			{
				LoginUser();
				return;
			}
			if(fancyListView_shares.SelectedItems.Count == 0)
				return;
			ListViewItem item = fancyListView_shares.Items[fancyListView_shares.SelectedItems[0].Index];
			string sharePath = (string)item.Tag;
			if(sharePath.Length > 0)
			{
				if(_Job != null)
				{
					// Removes the folder by the exact Tag path, then marks the row as not watched.
					_Job.RemoveFolder(sharePath);
					
					_bSettingsChanged = true;

					FancyListView.ImageSubItem sub = new FancyListView.ImageSubItem();
					sub.Text = Resources.str_no;
					sub.ImageIndex = 8;
					item.SubItems[2] = sub;
				}
			}

		}

		/// <summary>
		/// The timer is stopped while the flush and redraw run and restarted afterwards. A slow
		/// pass therefore delays the next tick rather than letting ticks queue up.
		/// </summary>
		private void timer_periodic_Tick(object sender, System.EventArgs e)
		{
			timer_periodic.Stop();

			if(_bSettingsChanged == true)
			{
				_bSettingsChanged = false;
				_IC.FlushSettings();
			}

			RefreshLeftPanel();

			timer_periodic.Start();


		}
   
		/// <summary>
		/// Each dialog link follows the same pattern: build the dialog with the parent, show it
		/// modally, then dispose it.
		/// </summary>
		private void linkLabel_totalFilesQueued_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			QueuedFiles oQueuedFiles = new QueuedFiles(_Parent);
			oQueuedFiles.ShowDialog();
			oQueuedFiles.Dispose();
		}

		private void linkLabel_downloadClient_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Builds an http address from this machine's name plus "/IntegrityChecker" and opens
			// it through the parent's services.
			string link = "http://" + Environment.MachineName + "/IntegrityChecker";
			_Parent.ICServices.OpenUrl(link);
		}

		private void linkLabel_more_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			More oMore = new More(_Parent);
			oMore.ShowDialog();
			oMore.Dispose();
		}

		private void linkLabel_totalFilesProcessed_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessedFiles oProcessedFiles = new ProcessedFiles(_Parent);
			oProcessedFiles.ShowDialog();
			oProcessedFiles.Dispose();
		}

		/// <summary>
		/// Opens the same processed-files dialog as the files-processed link.
		/// </summary>
		private void linkLabel_searchFiles_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessedFiles oProcessedFiles = new ProcessedFiles(_Parent);
			oProcessedFiles.ShowDialog();
			oProcessedFiles.Dispose();
		}

		private void linkLabel_runIntegrityScan_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			bool bRun = true;
			// When scans are already pending, a Yes/No prompt defaults to No. Any answer other
			// than Yes cancels the new scan.
			if(_Job.PendingIntegrityScans > 0)
			{
				System.Windows.Forms.DialogResult r = System.Windows.Forms.MessageBox.Show(_Parent.ICResMan.GetString("str_scan_already_active"), 
					                                                                        _Parent.ICEngine.ApplicationName, 
																							System.Windows.Forms.MessageBoxButtons.YesNo,
																							System.Windows.Forms.MessageBoxIcon.Question, 
																							System.Windows.Forms.MessageBoxDefaultButton.Button2);
				if (r != System.Windows.Forms.DialogResult.Yes) bRun = false;
			}

			if(bRun == true)
			{
				IntegrityScan oRunScan = new IntegrityScan(_Parent);
				oRunScan.ShowDialog();
				oRunScan.Dispose();
			}
		}

		private void linkLabel_viewProcessLogs_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessLogs oProcessLogs = new ProcessLogs(_Parent);
			oProcessLogs.ShowDialog();
			oProcessLogs.Dispose();

		}

		/// <summary>
		/// Opens the same scan-results dialog as the view-results link.
		/// </summary>
		private void linkLabel_scansQueued_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessLogs oProcessLogs = new ProcessLogs(_Parent);
			oProcessLogs.ShowDialog();
			oProcessLogs.Dispose();
		}
	}
}
