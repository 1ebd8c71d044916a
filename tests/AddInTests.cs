/*
 * xUnit tests that drive the WHSAddIn tab panel, its dialogs and its helper classes against the
 * ICServe service. Each test opens a Host, usually Host.Fresh, or a new Host after Service.NewData
 * when first-start behaviour matters. It then acts on controls by their names through the Ui
 * helpers and asserts on label texts, list rows and the job's counters. Dialogs are driven by
 * Ui.Run with a sequence of Ui.On handlers keyed by window caption, and the tests compare the
 * captions it returns, in order, against the windows they expect. Work done by the job or by the
 * panel's timer is waited on with Ui.PumpUntil.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICServeLib;
using WHSAddIn;
using Xunit;

namespace Tests
{
    public class AddInTests
    {
        /// <summary>
        /// The Utilities type is looked up by name in the add-in's assembly, so its static
        /// FormatSize and GetUncFriendlyShare can be called through Ui.Call below.
        /// </summary>
        static readonly Type Utilities = typeof(WHSTabExtender).Assembly.GetType("WHSAddIn.Utilities");
        /// <summary>
        /// The purchase link that the registration test expects twice: once from the link inside
        /// the registration dialog and once from the panel's purchase link.
        /// </summary>
        const string Buy = "https://www.vendor.example/esellerate/buy_now.asp?t=ic-whs";

        [Fact]
        public void The_tab_shows_status_counts_product_and_licence_and_the_timer_refreshes_it()
        {
            using (Host host = Host.Fresh())
            {
                WHSForm panel = host.Panel;
                // A fresh host starts in real-time monitoring, on the trial licence, with nothing
                // processed or queued.
                Assert.Equal("Status: Real time", Ui.Text(panel, "label_status"));
                Assert.Equal("Integrity Checker", Ui.Text(panel, "label_productName"));
                Assert.Equal("Version : 1.0.0.0", Ui.Text(panel, "label_productVersion"));
                Assert.Equal("Licensed to : Trial user", Ui.Text(panel, "label_licensedTo"));
                Assert.Equal("None", Ui.Text(panel, "label_lastFile"));
                Assert.Equal("0 files, 0 bytes", Ui.Text(panel, "label_totalFilesProcessed"));

                // One 5-byte file in Photos gives the expected total of 1 files, 5 bytes once it
                // has been processed.
                Service.Write(host.Share("Photos"), "one.jpg", "12345");
                host.Select("Photos");
                // Enabling the selected share adds it to the job; StartManualFolderWatch then
                // processes the file, and the panel shows it only after its timer refreshes, hence
                // the wait.
                Ui.Get<ToolStripButton>(panel, "toolStripButton_enable").PerformClick();
                host.Job.StartManualFolderWatch();
                Ui.PumpUntil(() => Ui.Text(panel, "label_lastFile") == "one.jpg");
                Assert.Equal("1 files, 5 bytes", Ui.Text(panel, "label_totalFilesProcessed"));
                Assert.Equal("0 files, 0 folders", Ui.Text(panel, "label_totalFilesQueued"));

                // The scan runs in the background, so the test waits for the panel to count it as
                // completed before checking that a last scan date is shown.
                host.Job.AddIntegrityScan("", true);
                Ui.PumpUntil(() => Ui.Text(panel, "label_totalQueuedScans") == "1 completed, 0 queued");
                Assert.NotEqual("None", Ui.Text(panel, "label_lastScanDate"));

                // Each change of monitoring type reaches the status label only on a later refresh,
                // so each one is waited for.
                host.Job.FileMonitoringType = FileMonitorType.FMT_Daily;
                Ui.PumpUntil(() => Ui.Text(panel, "label_status") == "Status: Daily");
                host.Job.FileMonitoringType = FileMonitorType.FMT_Manually;
                Ui.PumpUntil(() => Ui.Text(panel, "label_status") == "Status: Manual");
            }
        }

        [Fact]
        public void Enable_and_disable_start_and_stop_watching_a_share_and_new_shares_appear()
        {
            using (Host host = Host.Fresh())
            {
                ListViewItem photos = host.Select("Photos");
                // Sub-item 2 of a share row shows Yes or No for whether the job watches that
                // share.
                Assert.Equal("No", photos.SubItems[2].Text);
                Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                Assert.Equal("Yes", photos.SubItems[2].Text);
                // The job keeps the watched folder as the share path with a trailing backslash, as
                // the first entry.
                Assert.Equal(host.Share("Photos") + "\\", host.Job.get_FolderAtIndex(0));

                // Context menu item 1 disables and item 0 enables the selected share, with the
                // same effect on the row and on FolderCount as the toolbar buttons.
                ContextMenuStrip menu = Ui.Get<ListView>(host.Panel, "fancyListView_shares").ContextMenuStrip;
                menu.Items[1].PerformClick();
                Assert.Equal("No", photos.SubItems[2].Text);
                Assert.Equal(0u, host.Job.FolderCount);
                host.Select("Docs");
                menu.Items[0].PerformClick();
                Assert.Equal(1u, host.Job.FolderCount);

                ListView list = Ui.Get<ListView>(host.Panel, "fancyListView_shares");
                // Rows follow the share folders: creating Music adds a row and deleting Photos
                // removes one. Docs, enabled above, still shows Yes afterwards.
                Directory.CreateDirectory(host.Share("Music"));
                Ui.PumpUntil(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == "Music"));
                Directory.Delete(host.Share("Photos"));
                Ui.PumpUntil(() => list.Items.Cast<ListViewItem>().All(i => i.Text != "Photos"));
                Assert.Equal("Yes", list.Items.Cast<ListViewItem>().Single(i => i.Text == "Docs").SubItems[2].Text);
            }
        }

        [Fact]
        public void Pause_and_resume_and_the_timer_writes_the_setting()
        {
            using (Host host = Host.Fresh())
            {
                // The pause link flips the job's UserPaused, the status label and its own text at
                // once. The paused flag reaches settings.xml in IC_DATA only later, so that part
                // is waited for.
                Ui.Link(host.Panel, "linkLabel_pauseResumeOperation");
                Assert.True(host.Job.UserPaused);
                Assert.Equal("Status: Paused", Ui.Text(host.Panel, "label_status"));
                Assert.Equal("Resume operation", Ui.Text(host.Panel, "linkLabel_pauseResumeOperation"));
                string settings = Path.Combine(Environment.GetEnvironmentVariable("IC_DATA"), "settings.xml");
                Ui.PumpUntil(() => File.ReadAllText(settings).Contains("<_paused>true</_paused>"));

                Ui.Link(host.Panel, "linkLabel_pauseResumeOperation");
                Assert.False(host.Job.UserPaused);
                Assert.Equal("Pause operation", Ui.Text(host.Panel, "linkLabel_pauseResumeOperation"));
            }
        }

        [Fact]
        public void The_registration_dialog_opens_first_refuses_a_key_and_links_to_the_purchase()
        {
            // A new data folder makes this host's start a first start, so the registration dialog
            // is already among the windows opened while it starts.
            Service.NewData();
            using (Host host = new Host())
            {
                Assert.Equal(new[] { "Register" }, host.Opening);
                // The details are entered and submitted, and the purchase link inside the dialog
                // is followed. The service refuses every registration, so an Invalid registration
                // box follows and is closed.
                var captions = Ui.Run(() => Ui.Link(host.Panel, "linkLabel_enterLicenseKey"),
                    Ui.On("Register", login =>
                    {
                        Ui.Get<TextBox>(login, "textBox_Email").Text = "someone@example.com";
                        Ui.Get<TextBox>(login, "textBox_OrderId").Text = "ORDER-1";
                        Ui.Link(login, "linkLabel_Purchase");
                        Ui.Click(login, "button_Register");
                    }),
                    Ui.On("Invalid registration", box => box.Close()),
                    Ui.On("Register", Ui.Press("Trial Mode")));
                // Only these two captions are recorded, so the handler set up for a second
                // Register window is not called.
                Assert.Equal(new[] { "Register", "Invalid registration" }, captions);
                Ui.Link(host.Panel, "linkLabel_purchaseLicense");
                Assert.Equal(new[] { Buy, Buy }, host.Urls);
                // After the refused key the user stays invalid and the panel keeps showing the
                // trial user.
                Assert.False(host.Tab.ICUser.IsValid);
                Assert.Equal("Licensed to : Trial user", Ui.Text(host.Panel, "label_licensedTo"));
            }
            using (Host again = new Host())
            {
                // A second host on the same data opens nothing at start, unlike the first.
                Assert.Empty(again.Opening);
            }
        }

        [Fact]
        public void An_expired_trial_blocks_enable_and_disable_and_empties_the_watched_folders()
        {
            // Enabling Photos and flushing the settings writes settings.xml with a FirstStart
            // element, which is rewritten below.
            string data = Service.NewData();
            using (Host host = new Host())
            {
                host.Select("Photos");
                Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                host.Tab.ICEngine.FlushSettings();
            }
            string settings = Path.Combine(data, "settings.xml");
            // Moving FirstStart 31 days back passes ServiceUser's 30-day check: FirstStart plus 30
            // days is about a day before now, so IsExpired is true.
            string started = DateTime.Now.AddDays(-31).ToString("o");
            File.WriteAllText(settings, Regex.Replace(File.ReadAllText(settings), "<FirstStart>[^<]*</FirstStart>", "<FirstStart>" + started + "</FirstStart>"));

            using (Host host = new Host())
            {
                Assert.Equal("Status: Trial period expired", Ui.Text(host.Panel, "label_status"));
                // Expiry empties the job's folders, so Photos, enabled before the restart, shows
                // No again.
                Assert.Equal(0u, host.Job.FolderCount);
                ListViewItem photos = host.Select("Photos");
                Assert.Equal("No", photos.SubItems[2].Text);
                // Both toolbar buttons open the registration dialog instead of enabling or
                // disabling, and FolderCount stays 0.
                var captions = Ui.Run(() => Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick());
                captions.AddRange(Ui.Run(() => Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_disable").PerformClick()));
                Assert.Equal(new[] { "Register", "Register" }, captions);
                Assert.Equal(0u, host.Job.FolderCount);
            }
        }

        [Fact]
        public void Queued_files_are_listed_and_the_selected_ones_removed()
        {
            using (Host host = Host.Fresh())
            {
                string first = Service.Write(host.Share("Docs"), "first.txt", "1");
                string second = Service.Write(host.Share("Docs"), "second.txt", "2");
                // With the job paused, nothing is processed, so both files remain queued when the
                // dialog lists them.
                host.Job.UserPaused = true;
                host.Select("Docs");
                Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                host.Job.StartManualFolderWatch();

                Ui.Run(() => Ui.Link(host.Panel, "linkLabel_totalFilesQueued"), Ui.On("Queued Files", dialog =>
                {
                    ListBox list = Ui.Get<ListBox>(dialog, "listBox_queuedFiles");
                    Ui.PumpUntil(() => list.Items.Count == 2);
                    // Deleting the selected first.txt leaves only second.txt in the list, and the
                    // job's queue drops from 2 to 1.
                    list.SelectedItem = first;
                    Ui.Click(dialog, "button_delete");
                    Assert.Equal(new object[] { second }, list.Items.Cast<object>());
                    dialog.Close();
                }));
                Assert.Equal(1ul, host.Job.TotalFilesQueued);

                // The worker that Load starts can reach the list after the dialog has closed.
                QueuedFiles closed = new QueuedFiles(host.Tab);
                closed.Dispose();
                Ui.Call(closed, "DisplayFiles");
            }
        }

        [Fact]
        public void An_integrity_scan_runs_on_all_files_a_folder_or_a_single_file_and_asks_while_scans_wait()
        {
            using (Host host = Host.Fresh())
            {
                // Paused, so the scans added here stay pending and can be counted.
                host.Job.UserPaused = true;
                Assert.Equal(new[] { "Integrity Scan", "Success" }, Ui.Run(() => Ui.Link(host.Panel, "linkLabel_runIntegrityScan"),
                    Ui.On("Integrity Scan", scan =>
                    {
                        Ui.Get<RadioButton>(scan, "radioButton_scanAll").Checked = true;
                        Ui.Click(scan, "button_ok");
                    }),
                    Ui.On("Success", box => box.Close())));
                Assert.Equal(1u, host.Job.PendingIntegrityScans);

                // With a scan already waiting, the link first asks in an Integrity Checker box;
                // answering No opens no scan dialog.
                Assert.Equal(new[] { "Integrity Checker" }, Ui.Run(() => Ui.Link(host.Panel, "linkLabel_runIntegrityScan"),
                    Ui.On("Integrity Checker", Ui.Press("No"))));

                // Answering Yes reaches the scan dialog. Choosing folder mode enables Browse, and
                // OK without a folder gives an Error. The dialog then opens again, and OK with
                // Docs succeeds, making 2 pending scans.
                var captions = Ui.Run(() => Ui.Link(host.Panel, "linkLabel_runIntegrityScan"),
                    Ui.On("Integrity Checker", Ui.Press("Yes")),
                    Ui.On("Integrity Scan", scan =>
                    {
                        Ui.Get<RadioButton>(scan, "radioButton_scanFolder").Checked = true;
                        Assert.True(Ui.Get<Button>(scan, "button_browse").Enabled);
                        Ui.Click(scan, "button_ok");
                    }),
                    Ui.On("Error", box => box.Close()),
                    Ui.On("Integrity Scan", scan =>
                    {
                        Ui.Get<TextBox>(scan, "textBox_folder").Text = host.Share("Docs");
                        Ui.Click(scan, "button_ok");
                    }),
                    Ui.On("Success", box => box.Close()));
                Assert.Equal(new[] { "Integrity Checker", "Integrity Scan", "Error", "Success" }, captions);
                Assert.Equal(2u, host.Job.PendingIntegrityScans);

                // After resuming, the pending scans run down to 0. The link then opens the scan
                // dialog, and its OK leads to the processed-files view instead.
                host.Job.UserPaused = false;
                Ui.PumpUntil(() => host.Job.PendingIntegrityScans == 0);
                Assert.Equal(new[] { "Integrity Scan", "View processed files" }, Ui.Run(() => Ui.Link(host.Panel, "linkLabel_runIntegrityScan"),
                    Ui.On("Integrity Scan", Ui.Press("OK")),
                    Ui.On("View processed files", files => files.Close())));
            }
        }

        [Fact]
        public void Scan_results_list_each_scan_with_its_totals_open_its_items_and_delete_it()
        {
            using (Host host = Host.Fresh())
            {
                string docs = host.Share("Docs");
                Service.Write(docs, "pass.txt", "p");
                string fail = Service.Write(docs, "fail.txt", "f");
                // Manual monitoring, so the two files are stamped only by the
                // StartManualFolderWatch call below.
                host.Job.FileMonitoringType = FileMonitorType.FMT_Manually;
                host.Select("Docs");
                Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                host.Job.StartManualFolderWatch();
                Ui.PumpUntil(() => host.Job.TotalFilesProcessed == 2);
                // fail.txt is changed after it was stamped, so the scan fails it while pass.txt
                // passes. That gives the totals 2 files, 1 pass, 0 warnings, 1 error checked in
                // the dialog.
                File.WriteAllText(fail, "changed");
                host.Job.AddIntegrityScan("", true);
                Ui.PumpUntil(() => host.Job.TotalIntegrityScans == 1);

                // Mono can't carry a DateTime across a COM object (ScanDetail.CreationDate and
                // GetStats), so the screen is handed the service's own scan detail.
                ProcessLogs logs = new ProcessLogs(host.Tab);
                Ui.Set(logs, "sd", new ICServe.ServiceScanDetail());
                // The fail link opens the item view, which lists only fail.txt. Deleting the log
                // afterwards empties the scan list and takes the job's scan count back to 0.
                var captions = Ui.Run(() => logs.ShowDialog(),
                    Ui.On("View integrity scan results", dialog =>
                    {
                        Assert.Equal(1, Ui.Get<ListBox>(dialog, "listBox_processLogs").Items.Count);
                        Assert.Equal("2", Ui.Text(dialog, "label_totalFiles"));
                        Assert.Equal("1", Ui.Text(dialog, "label_totalPass"));
                        Assert.Equal("0", Ui.Text(dialog, "label_totalWarnings"));
                        Assert.Equal("1", Ui.Text(dialog, "label_totalErrors"));
                        Ui.Link(dialog, "linkLabel_fail");
                    }),
                    Ui.On("View integrity logs", stats =>
                    {
                        ListView items = Ui.Get<ListView>(stats, "listView_items");
                        Assert.Equal(fail, items.Items.Cast<ListViewItem>().Single().Text);
                        stats.Close();
                    }),
                    Ui.On("View integrity scan results", dialog =>
                    {
                        Ui.Click(dialog, "button_deleteLog");
                        Assert.Equal(0, Ui.Get<ListBox>(dialog, "listBox_processLogs").Items.Count);
                        dialog.Close();
                    }));
                Assert.Equal(new[] { "View integrity scan results", "View integrity logs" }, captions);
                Assert.Equal(0u, host.Job.TotalIntegrityScans);
            }
        }

        [Fact]
        public void Download_client_and_help_open_their_urls()
        {
            using (Host host = Host.Fresh())
            {
                // The download link opens a page on this machine's name and GetHelp opens the help
                // page; host.Urls records both, in that order.
                Ui.Link(host.Panel, "linkLabel_downloadClient");
                Assert.True(host.Tab.GetHelp());
                Assert.Equal(new[] { "http://" + Environment.MachineName + "/IntegrityChecker", "http://www.checker-help.example/howto.html" }, host.Urls);
            }
        }

        [Fact]
        public void More_schedules_watching_and_runs_a_manual_watch_now()
        {
            using (Host host = Host.Fresh())
            {
                Service.Write(host.Share("Docs"), "manual.txt", "m");
                host.Select("Docs");
                Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                var captions = Ui.Run(() => Ui.Link(host.Panel, "linkLabel_more"),
                    Ui.On("More", more => Ui.Link(more, "linkLabel_newChangedWatching")),
                    Ui.On("Schedule file watching", schedule =>
                    {
                        // Each radio button writes its monitoring type to the job at once, before
                        // the dialog is closed.
                        Ui.Get<RadioButton>(schedule, "radioButton_daily").Checked = true;
                        Assert.Equal(FileMonitorType.FMT_Daily, host.Job.FileMonitoringType);
                        // Only the hour of this time is checked afterwards: 23 is stored as the
                        // job's StartHour.
                        Ui.Get<DateTimePicker>(schedule, "dateTimePicker_daily").Value = DateTime.Today.AddHours(23);
                        Ui.Get<RadioButton>(schedule, "radioButton_manually").Checked = true;
                        // The manual-scan link starts a watch straight away and reports Success;
                        // the watch then processes manual.txt, giving one processed file.
                        Ui.Link(schedule, "linkLabel_runManualScan");
                    }),
                    Ui.On("Success", box => box.Close()),
                    Ui.On("Schedule file watching", schedule => schedule.Close()),
                    Ui.On("More", more => more.Close()));
                Assert.Equal(new[] { "More", "Schedule file watching", "Success" }, captions);
                Assert.Equal(FileMonitorType.FMT_Manually, host.Job.FileMonitoringType);
                Assert.Equal(23, host.Job.StartHour.Hour);
                Ui.PumpUntil(() => host.Job.TotalFilesProcessed == 1);
            }
        }

        [Fact]
        public void More_checks_for_a_new_version()
        {
            using (Host host = Host.Fresh())
            {
                string feed = Path.Combine(Service.TempFolder(), "feed.txt");
                // The version check reads IC_UPDATE_FEED, here a file giving a version on the
                // first line and a download URL on the second.
                Environment.SetEnvironmentVariable("IC_UPDATE_FEED", feed);
                File.WriteAllText(feed, "2.0\nhttp://updates.example/setup-2.0.exe\n");
                string text = null;
                var captions = Ui.Run(() => Ui.Link(host.Panel, "linkLabel_more"),
                    Ui.On("More", more => Ui.Link(more, "linkLabel_checkForNewVersion")),
                    Ui.On("Update", update =>
                    {
                        // A newer version, 2.0, opens the Update dialog, whose text names it and
                        // whose download link opens the feed's URL.
                        text = Ui.Text(update, "textBox_upgradeAvailable");
                        Ui.Link(update, "linkLabel_Download");
                        update.Close();
                    }),
                    Ui.On("More", more =>
                    {
                        File.WriteAllText(feed, "1.0.0.0\nhttp://updates.example/setup.exe\n");
                        Ui.Link(more, "linkLabel_checkForNewVersion");
                    }),
                    Ui.On("", box => box.Close()),
                    Ui.On("More", more => more.Close()));
                // Cleared before the asserts, so a failing assert doesn't leave the feed set for
                // later tests.
                Environment.SetEnvironmentVariable("IC_UPDATE_FEED", null);
                Assert.Equal(new[] { "More", "Update", "" }, captions);
                Assert.Contains("2.0", text);
                Assert.Equal(new[] { "http://updates.example/setup-2.0.exe" }, host.Urls);
            }
        }

        [Fact]
        public void More_turns_diagnostic_logging_on_and_copies_the_logs_to_the_public_share()
        {
            using (Host host = Host.Fresh())
            {
                string link = null;
                Ui.Run(() => Ui.Link(host.Panel, "linkLabel_more"),
                    Ui.On("More", more =>
                    {
                        // After logging is turned on, the link reads Disable. Enabling Docs then
                        // logs a Folder added line, which the copy link writes to diagnostics.log
                        // in the Public share.
                        Ui.Link(more, "linkLabel_enableDisableDiagnosticLogging");
                        link = Ui.Text(more, "linkLabel_enableDisableDiagnosticLogging");
                        host.Select("Docs");
                        Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                        Ui.Link(more, "linkLabel_copyDiagLogs");
                    }),
                    Ui.On("Success", box => box.Close()),
                    Ui.On("More", more => more.Close()));
                Assert.True(host.Tab.ICEngine.Diagnostics);
                Assert.Equal("Disable diagnostic logging", link);
                Assert.Contains("Folder added: " + host.Share("Docs"), File.ReadAllText(Path.Combine(host.Share("Public"), "diagnostics.log")));
            }
        }

        [Theory]
        [InlineData(1023L, "1023 bytes")]
        [InlineData(1024L, "{0} KB")]
        [InlineData(1048576L, "{0} MB")]
        [InlineData(1073741824L, "{0} GB")]
        [InlineData(1099511627776L, "{0} TB")]
        public void FormatSize_picks_the_largest_unit_that_fits(long size, string expected)
        {
            // Each size is exactly one of its unit, so every row above bytes expects 1.00,
            // formatted in the current culture, before the unit: 1024 gives 1.00 KB, while 1023
            // stays in bytes.
            Assert.Equal(string.Format(expected, 1.0.ToString("F2")), Ui.Call(Utilities, "FormatSize", size));
        }

        [Fact]
        public void GetUncFriendlyShare_rewrites_only_paths_under_the_shares_folder()
        {
            // D:\Shares\Photos\2 becomes the UNC path \\machine\Photos\2, while the lower-case
            // c:\shares\Photos and a Unix-style path come back unchanged.
            Assert.Equal(@"\\" + Environment.MachineName + @"\Photos\2", Ui.Call(Utilities, "GetUncFriendlyShare", @"D:\Shares\Photos\2"));
            Assert.Equal(@"c:\shares\Photos", Ui.Call(Utilities, "GetUncFriendlyShare", @"c:\shares\Photos"));
            Assert.Equal("/srv/shares/Public", Ui.Call(Utilities, "GetUncFriendlyShare", "/srv/shares/Public"));
        }

        [Fact]
        public void ListViewColumnSorter_compares_the_sort_column_without_case_in_its_order()
        {
            ListViewItem a = new ListViewItem(new[] { "b", "Apple" });
            ListViewItem b = new ListViewItem(new[] { "a", "apple" });
            ListViewItem c = new ListViewItem(new[] { "c", "Cherry" });
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            // Before a sort column and order are set, Compare gives 0 even though column 0 differs
            // between the items.
            Assert.Equal(0, sorter.Compare(a, c));
            sorter.SortColumn = 1;
            sorter.Order = SortOrder.Ascending;
            // On column 1, Apple and apple compare equal regardless of case, and Apple sorts
            // before Cherry ascending; Descending flips the sign.
            Assert.Equal(0, sorter.Compare(a, b));
            Assert.True(sorter.Compare(a, c) < 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(a, c) > 0);
        }

        [Fact]
        public void RefreshShares_adds_and_removes_rows_and_keeps_the_watching_state_of_the_rest()
        {
            using (Host host = Host.Fresh())
            {
                host.Select("Docs");
                Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
                // The periodic timer is stopped, so only the explicit RefreshShares call changes
                // the list while it is checked.
                Ui.Get<Timer>(host.Panel, "timer_periodic").Stop();
                Directory.CreateDirectory(host.Share("Videos"));
                Directory.Delete(host.Share("Public"));
                host.Panel.RefreshShares();
                ListView list = Ui.Get<ListView>(host.Panel, "fancyListView_shares");
                // Videos is added unwatched, Public is dropped, Photos keeps No and Docs keeps
                // Yes; the rows are sorted so their order doesn't matter.
                Assert.Equal(new[] { "Docs:Yes", "Photos:No", "Videos:No" },
                    list.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[2].Text).OrderBy(t => t));
            }
        }

        [Fact]
        public void Without_a_job_the_status_says_unconfigured()
        {
            using (Host host = Host.Fresh())
            {
                // Clearing the panel's _Job field makes the next RefreshLeftPanel report an
                // unconfigured status.
                Ui.Set(host.Panel, "_Job", null);
                host.Panel.RefreshLeftPanel();
                Assert.Equal("Status: Unconfigured", Ui.Text(host.Panel, "label_status"));
            }
        }
    }
}
