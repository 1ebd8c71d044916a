/*
 * Works the add-in's secondary screens through a Host on fresh data: the processed-files search
 * and compare, the integrity log view, resource usage, excluded files and the about box. Most
 * tests first stamp files in the Docs share under manual monitoring, then change or delete them on
 * disk and check what each screen reports. Settings chosen in the dialogs are checked in
 * settings.xml under the IC_DATA folder. Where they matter, they are also checked in what the
 * engine does afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICHashLib;
using ICServeLib;
using WHSAddIn;
using Xunit;

namespace Tests
{
    public class ScreensTests
    {
        /// <summary>A host watching Docs by hand, whose files have all been stamped.</summary>
        static Host Stamped(params string[] files)
        {
            Host host = Host.Fresh();
            host.Job.FileMonitoringType = FileMonitorType.FMT_Manually;
            foreach (string file in files)
                Service.Write(host.Share("Docs"), file, file.ToUpper());
            host.Select("Docs");
            Ui.Get<ToolStripButton>(host.Panel, "toolStripButton_enable").PerformClick();
            host.Job.StartManualFolderWatch();
            Ui.PumpUntil(() => host.Job.TotalFilesProcessed == (ulong)files.Length);
            return host;
        }

        /// <summary>
        /// Computes the hash with the same library calls the stamping uses, so the result can be
        /// compared with what the screens show.
        /// </summary>
        static string Sha1(string file)
        {
            HashItem item = new HashItemClass();
            new HashableClass().CalculateHashFromFile(file, item);
            return item.Hash;
        }

        /// <summary>
        /// Picks the search mode by its radio button, runs the search and returns only the
        /// top-level nodes of the result tree.
        /// </summary>
        static TreeNode[] Search(Form files, string radio)
        {
            Ui.Get<RadioButton>(files, radio).Checked = true;
            Ui.Click(files, "button_search");
            return Ui.Get<TreeView>(files, "treeView_files").Nodes.Cast<TreeNode>().ToArray();
        }

        /// <summary>
        /// Selecting a node is what fills the detail fields and the outcome label.
        /// </summary>
        static void Choose(Form files, TreeNode node)
        {
            Ui.Get<TreeView>(files, "treeView_files").SelectedNode = node;
        }

        [Fact]
        public void ProcessedFiles_finds_a_file_by_name_date_and_folder_tree_and_shows_its_stamp()
        {
            using (Host host = Stamped("top.txt", "sub/deep.txt"))
            {
                string deep = Path.Combine(host.Share("Docs"), "sub", "deep.txt");
                Ui.Run(() => Ui.Link(host.Panel, "linkLabel_searchFiles"), Ui.On("View processed files", files =>
                {
                    // The name search must ignore case, since "DEEP" finds deep.txt.
                    Ui.Get<TextBox>(files, "textBox_filename").Text = "DEEP";
                    TreeNode[] found = Search(files, "radioButton_filename");
                    Assert.Equal(new[] { deep }, found.Select(n => n.Text));
                    Choose(files, found[0]);
                    Assert.Equal(Sha1(deep), Ui.Text(files, "textBox_sha"));
                    Assert.Equal("12 bytes", Ui.Text(files, "textBox_filesize"));
                    Assert.Contains(DateTime.Today.ToLongDateString(), Ui.Text(files, "textBox_date"));

                    // Both files were stamped today, so today's date finds 2 and yesterday's finds
                    // none.
                    Ui.Get<DateTimePicker>(files, "dateTimePicker_date").Value = DateTime.Today;
                    Assert.Equal(2, Search(files, "radioButton_date").Length);
                    Ui.Get<DateTimePicker>(files, "dateTimePicker_date").Value = DateTime.Today.AddDays(-1);
                    Assert.Empty(Search(files, "radioButton_date"));

                    // The tree search gives one root for the share, holding the "sub" folder and
                    // top.txt. The deep file is reached by expanding sub.
                    TreeNode root = Search(files, "radioButton_tree").Single();
                    root.Expand();
                    Assert.Equal(new[] { "sub", "top.txt" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    root.Nodes[0].Expand();
                    Choose(files, root.Nodes[0].Nodes.Cast<TreeNode>().Single());
                    Assert.Equal(Sha1(deep), Ui.Text(files, "textBox_sha"));
                    files.Close();
                }));
            }
        }

        [Fact]
        public void ProcessedFiles_compares_a_typed_hash_and_a_rescan_with_the_stamp()
        {
            using (Host host = Stamped("top.txt", "gone.txt", "restamped.txt"))
            {
                string top = Path.Combine(host.Share("Docs"), "top.txt");
                string hash = Sha1(top);
                // gone.txt loses its file, and restamped.txt is recreated with new content, so its
                // stamp must no longer be found.
                File.Delete(Path.Combine(host.Share("Docs"), "gone.txt"));
                string restamped = Path.Combine(host.Share("Docs"), "restamped.txt");
                File.Delete(restamped);
                File.WriteAllText(restamped, "no stamp");
                Ui.Run(() => new ProcessedFiles(host.Tab).ShowDialog(), Ui.On("View processed files", files =>
                {
                    TreeNode[] found = Search(files, "radioButton_filename");
                    Choose(files, found.Single(n => n.Text == top));
                    Ui.Click(files, "button_copy");
                    Assert.Equal(hash, Clipboard.GetText());
                    // A leading space, a "0x" prefix and upper case still match. Dropping two hex
                    // digits must not match.
                    Ui.Get<TextBox>(files, "textBox_yourHash").Text = " 0x" + hash.ToUpper();
                    Ui.Click(files, "button_compare");
                    Assert.Equal("The integrity hash values matched", Ui.Text(files, "label_outcome"));
                    Ui.Get<TextBox>(files, "textBox_yourHash").Text = hash.Substring(2);
                    Ui.Click(files, "button_compare");
                    Assert.Equal("The integrity hash values did not match", Ui.Text(files, "label_outcome"));

                    // Rescan first agrees with the stamp, then disagrees once the content changes,
                    // and reports a missing file once it is deleted.
                    Ui.Click(files, "button_rescan");
                    Assert.Equal(hash, Ui.Text(files, "textBox_newHash"));
                    Assert.Equal("The integrity hash values matched", Ui.Text(files, "label_outcome"));
                    File.WriteAllText(top, "changed");
                    Ui.Click(files, "button_rescan");
                    Assert.Equal("The integrity hash values did not match", Ui.Text(files, "label_outcome"));
                    File.Delete(top);
                    Ui.Click(files, "button_rescan");
                    Assert.Equal("The file no longer exists", Ui.Text(files, "label_outcome"));

                    Choose(files, found.Single(n => n.Text.EndsWith("gone.txt")));
                    // Choosing a file that is gone or unstamped sets the outcome at once. An
                    // unstamped file also turns Compare off.
                    Assert.Equal("The file no longer exists", Ui.Text(files, "label_outcome"));
                    Choose(files, found.Single(n => n.Text == restamped));
                    Assert.Equal("File does not contain an integrity stamp", Ui.Text(files, "label_outcome"));
                    Assert.False(Ui.Get<Button>(files, "button_compare").Enabled);
                    files.Close();
                }));
            }
        }

        [Fact]
        public void ViewStats_lists_only_the_items_of_its_result_and_sorts_by_a_column()
        {
            using (Host host = Stamped("a.txt", "b.txt", "c.txt"))
            {
                string docs = host.Share("Docs");
                // After the stamp, b.txt is changed and c.txt deleted, then one integrity scan of
                // Docs runs. The first scan detail's description picks that scan in the log views.
                File.WriteAllText(Path.Combine(docs, "b.txt"), "changed");
                File.Delete(Path.Combine(docs, "c.txt"));
                host.Job.AddIntegrityScan(docs, true);
                Ui.PumpUntil(() => host.Job.TotalIntegrityScans == 1);
                ScanDetail scan = new ScanDetail();
                host.Job.GetFirstScanDetail(scan);

                string[] warnings = null, all = null;
                Ui.Run(() => new ViewStats(host.Tab, scan.Description, ScanItemResult.SIR_Warning).ShowDialog(), Ui.On("View integrity logs", stats =>
                {
                    // Each row is read as file name and second column, so a warning row reads
                    // "c.txt:File missing".
                    warnings = Ui.Get<ListView>(stats, "listView_items").Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text) + ":" + i.SubItems[1].Text).ToArray();
                    stats.Close();
                }));
                Ui.Run(() => new ViewStats(host.Tab, scan.Description, ScanItemResult.SIR_All).ShowDialog(), Ui.On("View integrity logs", stats =>
                {
                    ListView items = Ui.Get<ListView>(stats, "listView_items");
                    // Two clicks on the first column must leave the rows in descending name order:
                    // c, b, a.
                    Ui.Call(items, "OnColumnClick", new ColumnClickEventArgs(0));
                    Ui.Call(items, "OnColumnClick", new ColumnClickEventArgs(0));
                    all = items.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text)).ToArray();
                    stats.Close();
                }));
                // The warning view lists only the missing c.txt; the changed b.txt is not among
                // its warnings.
                Assert.Equal(new[] { "c.txt:File missing" }, warnings);
                Assert.Equal(new[] { "c.txt", "b.txt", "a.txt" }, all);
            }
        }

        [Fact]
        public void ResourceUsage_sets_the_priority_and_the_sleep_the_worker_then_uses()
        {
            using (Host host = Host.Fresh())
            {
                host.Job.FileMonitoringType = FileMonitorType.FMT_Manually;
                Ui.Run(() => Ui.Link(host.Panel, "linkLabel_more"),
                    Ui.On("More", more => Ui.Link(more, "linkLabel_cpuUsage")),
                    Ui.On("Resource usage", usage =>
                    {
                        // The priority list starts at "Normal". Index 0 must map to TP_Lowest, and
                        // the sleep must be saved as 400 in the _sleepAfterFile element.
                        ComboBox priority = Ui.Get<ComboBox>(usage, "comboBox_threadPriority");
                        Assert.Equal("Normal", priority.Text);
                        priority.SelectedIndex = 0;
                        Ui.Get<NumericUpDown>(usage, "numericUpDown_sleep").Value = 400;
                        Ui.Click(usage, "button_ok");
                    }),
                    Ui.On("More", more => more.Close()));
                Assert.Equal(ICServeLib.ThreadPriority.TP_Lowest, host.Job.ThreadPriority);
                Assert.Contains("<_sleepAfterFile>400</_sleepAfterFile>", File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("IC_DATA"), "settings.xml")));

                foreach (string name in new[] { "1.txt", "2.txt", "3.txt" })
                    Service.Write(host.Share("Docs"), name, name);
                host.Job.AddFolder(true, false, host.Share("Docs"));
                Stopwatch clock = Stopwatch.StartNew();
                host.Job.StartManualFolderWatch();
                Ui.PumpUntil(() => host.Job.TotalFilesProcessed == 3);
                // With 400 ms slept after each file, the third file can count as processed before
                // its own sleep ends. So at least two sleeps, 2 × 400 = 800 ms, must have passed.
                Assert.True(clock.ElapsedMilliseconds >= 800);
                Assert.Equal(System.Threading.ThreadPriority.Lowest, Ui.Get<Thread>(host.Job, "_worker").Priority);
            }
        }

        [Fact]
        public void Excludes_adds_and_removes_patterns_and_the_engine_skips_matching_files()
        {
            using (Host host = Host.Fresh())
            {
                host.Job.FileMonitoringType = FileMonitorType.FMT_Manually;
                object[] listed = null;
                Ui.Run(() => Ui.Link(host.Panel, "linkLabel_more"),
                    Ui.On("More", more => Ui.Link(more, "linkLabel_setExcludes")),
                    Ui.On("Excluded files", excludes =>
                    {
                        TextBox pattern = Ui.Get<TextBox>(excludes, "textBox_exclude");
                        ListBox list = Ui.Get<ListBox>(excludes, "listBox_excludes");
                        // The blank entry must not be added. "*.tmp" and "junk*" are added, then
                        // "junk*" is removed, leaving only "*.tmp" in the list and in
                        // settings.xml.
                        foreach (string typed in new[] { "  ", "*.tmp", "junk*" })
                        {
                            pattern.Text = typed;
                            Ui.Click(excludes, "button_add");
                        }
                        list.SelectedItem = "junk*";
                        Ui.Click(excludes, "button_remove");
                        listed = list.Items.Cast<object>().ToArray();
                        excludes.Close();
                    }),
                    Ui.On("More", more => more.Close()));
                Assert.Equal(new object[] { "*.tmp" }, listed);
                Assert.Contains("*.tmp", File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("IC_DATA"), "settings.xml")));

                Service.Write(host.Share("Docs"), "scratch.tmp", "t");
                string kept = Service.Write(host.Share("Docs"), "kept.txt", "k");
                host.Job.AddFolder(true, false, host.Share("Docs"));
                host.Job.StartManualFolderWatch();
                // The wait needs an empty queue as well as one processed file. scratch.tmp matches
                // the exclude, so kept.txt must be the only file processed and the last one seen.
                Ui.PumpUntil(() => host.Job.TotalFilesQueued == 0 && host.Job.TotalFilesProcessed == 1);
                Assert.Equal(kept, host.Job.LastFile);
            }
        }

        [Fact]
        public void AboutBox_shows_the_product_and_its_version()
        {
            using (Host host = Host.Fresh())
            {
                string name = null, version = null;
                Ui.Run(() => Ui.Link(host.Panel, "linkLabel_more"),
                    Ui.On("More", more => Ui.Link(more, "linkLabel_about")),
                    Ui.On("About", about =>
                    {
                        // The product name and the version label are read inside the dialog and
                        // checked after it closes.
                        name = Ui.Text(about, "label_productName");
                        version = Ui.Text(about, "label_version");
                        Ui.Click(about, "button_exit");
                    }),
                    Ui.On("More", more => more.Close()));
                Assert.Equal("Integrity Checker", name);
                Assert.Equal("Version : 1.0.0.0", version);
            }
        }
    }
}
