using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ICHashLib;
using ICServeLib;
using Xunit;

namespace Tests
{
    public class EngineTests
    {
        static List<string> Items(ScanDetail scan, ScanItemResult result)
        {
            List<string> items = new List<string>();
            ScanItem item = new ScanItem();
            for (scan.GetFirstScanItem(item, result); item.Valid; scan.GetNextScanItem(item))
                items.Add(Path.GetFileName(item.Filename) + ":" + item.Status);
            scan.CloseFirstNextScanItem();
            return items;
        }

        [Fact]
        public void A_job_and_its_folders_survive_FlushSettings_and_a_new_engine()
        {
            ICEngine engine = Service.Fresh();
            Assert.Null(engine.GetJobAtIndex(0));
            string folder;
            Job job = Service.Watching(engine, FileMonitorType.FMT_Daily, out folder);
            job.AddExcludeType("*.tmp");
            job.UserPaused = true;
            engine.Diagnostics = true;
            engine.FlushSettings();

            ICEngine again = Service.Started();
            Job kept = again.GetJobAtIndex(0);
            Assert.Equal(1u, kept.FolderCount);
            Assert.Equal(folder + "\\", kept.get_FolderAtIndex(0));
            Assert.Equal("*", kept.get_FileTypeAtIndex(0));
            Assert.Equal("*.tmp", kept.get_ExcludeTypeAtIndex(0));
            Assert.Equal(FileMonitorType.FMT_Daily, kept.FileMonitoringType);
            Assert.True(kept.UserPaused);
            Assert.True(again.Diagnostics);
        }

        [Fact]
        public void A_manual_run_stamps_the_files_that_the_desktop_reader_reads()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            string top = Service.Write(folder, "top.txt", "one");
            string deep = Service.Write(folder, "sub/deep.txt", "three");
            job.StartManualFolderWatch();
            Service.WaitUntil(() => job.TotalFilesProcessed == 2);

            Assert.Equal(8L, job.TotalBytesProcessed);
            string settings = Path.Combine(Environment.GetEnvironmentVariable("IC_DATA"), "settings.xml");
            Service.WaitUntil(() =>
            {
                try { return File.ReadAllText(settings).Contains("<_totalFiles>2</_totalFiles>"); }
                catch (IOException) { return false; } // the worker is writing it
            });
            Assert.Equal(2ul, Service.Started().GetJobAtIndex(0).TotalFilesProcessed);
            Assert.Contains(job.LastFile, new[] { top, deep });
            Assert.Equal(DateTime.Today, job.LastDate.Date);
            foreach (string file in new[] { top, deep })
            {
                HashItem stamp = new HashItemClass(), now = new HashItemClass();
                new HashableClass().ReadHashFromFileAttributes(file, stamp);
                new HashableClass().CalculateHashFromFile(file, now);
                Assert.True(stamp.Valid);
                Assert.Equal(now.Hash, stamp.Hash);
            }
        }

        [Fact]
        public void A_queued_file_is_listed_and_removed_and_the_rest_waits_for_resume()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            job.UserPaused = true;
            string first = Service.Write(folder, "a/first.txt", "1");
            string second = Service.Write(folder, "b/second.txt", "2");
            job.StartManualFolderWatch();
            Assert.Equal(2ul, job.TotalFilesQueued);
            Assert.Equal(2u, job.QueuedFolderCount);
            Assert.Equal(new[] { first, second }, Service.Search(job, JobSearchType.JS_Queued_By_Date, "").OrderBy(f => f));

            job.RemoveQueuedFile(first);
            Assert.Equal(new[] { second }, Service.Search(job, JobSearchType.JS_Queued_By_Date, ""));
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(0ul, job.TotalFilesProcessed);

            job.UserPaused = false;
            Service.WaitUntil(() => job.TotalFilesQueued == 0 && job.TotalFilesProcessed == 1);
            Assert.Equal(second, job.LastFile);
        }

        [Fact]
        public void A_scan_reports_pass_fail_missing_and_no_hash()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            Service.Write(folder, "pass.txt", "p");
            string fail = Service.Write(folder, "fail.txt", "f");
            string missing = Service.Write(folder, "missing.txt", "m");
            string nohash = Service.Write(folder, "nohash.txt", "n");
            job.StartManualFolderWatch();
            Service.WaitUntil(() => job.TotalFilesProcessed == 4);
            File.WriteAllText(fail, "changed");
            File.Delete(missing);
            File.Delete(nohash);
            File.WriteAllText(nohash, "n");

            job.AddIntegrityScan("", true);
            Service.WaitUntil(() => job.PendingIntegrityScans == 0);
            Assert.Equal(1u, job.TotalIntegrityScans);
            Assert.Equal(DateTime.Today, job.LastScanDate.Date);

            ScanDetail scan = new ScanDetail();
            job.GetFirstScanDetail(scan);
            Assert.True(scan.Valid);
            Assert.Equal(new[] { "pass.txt:SIS_Success" }, Items(scan, ScanItemResult.SIR_Pass));
            Assert.Equal(new[] { "fail.txt:SIS_Fail" }, Items(scan, ScanItemResult.SIR_Fail));
            Assert.Equal(new[] { "missing.txt:SIS_Missing_Source_File", "nohash.txt:SIS_No_Hash_Data" }, Items(scan, ScanItemResult.SIR_Warning));
            Assert.Equal(4, Items(scan, ScanItemResult.SIR_All).Count);
            job.GetNextScanDetail(scan);
            Assert.False(scan.Valid);
            job.CloseFirstNextScanDetail(scan);
        }

        [Fact]
        public void Each_search_type_finds_what_it_should()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            string top = Service.Write(folder, "top.txt", "t");
            string x = Service.Write(folder, "sub/xfile.txt", "x");
            string y = Service.Write(folder, "sub/deeper/yfile.txt", "y");
            job.StartManualFolderWatch();
            Service.WaitUntil(() => job.TotalFilesProcessed == 3);

            Assert.Equal(new[] { x }, Service.Search(job, JobSearchType.JS_By_Name, "XFI"));
            Assert.Equal(3, Service.Search(job, JobSearchType.JS_By_Date, DateTime.Today.ToShortDateString()).Count);
            Assert.Empty(Service.Search(job, JobSearchType.JS_By_Date, DateTime.Today.AddDays(-1).ToShortDateString()));
            Assert.Equal(new[] { Path.Combine(folder, "sub") }, Service.Search(job, JobSearchType.JS_Folders_Within_Folder, folder + "\\"));
            Assert.Equal(new[] { top }, Service.Search(job, JobSearchType.JS_Files_Within_Folder, folder));
            Assert.Equal(new[] { x }, Service.Search(job, JobSearchType.JS_Files_Within_Folder, Path.Combine(folder, "sub")));
        }

        [Fact]
        public void The_licence_refuses_and_the_trial_expires_30_days_after_the_first_start()
        {
            ICEngine engine = Service.Fresh();
            User user = engine.GetUser();
            user.Name = "someone@example.com";
            user.SerialNumber = "ORDER-1";
            user.ValidateUser();
            Assert.False(user.IsValid);
            Assert.True(user.IsTrial);
            Assert.False(user.IsExpired);

            string settings = Path.Combine(Environment.GetEnvironmentVariable("IC_DATA"), "settings.xml");
            string started = DateTime.Now.AddDays(-30).AddMinutes(-1).ToString("o");
            File.WriteAllText(settings, Regex.Replace(File.ReadAllText(settings), "<FirstStart>[^<]*</FirstStart>", "<FirstStart>" + started + "</FirstStart>"));
            User later = Service.Started().GetUser();
            Assert.True(later.IsExpired);
            later.ValidateUser();
            Assert.False(later.IsValid);
        }

        [Fact]
        public void A_folder_given_without_its_trailing_backslash_is_the_same_folder()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            job.AddFolder(true, true, folder + "\\");
            Assert.Equal(1u, job.FolderCount);
            job.RemoveFolder(folder);
            Assert.Equal(0u, job.FolderCount);
        }

        [Fact]
        public void File_types_and_excludes_choose_the_files_processed()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            job.RemoveFileType("*");
            job.AddFileType("*.txt");
            job.AddExcludeType("skip*");
            string wanted = Service.Write(folder, "keep.TXT", "k");
            Service.Write(folder, "skip.txt", "s");
            Service.Write(folder, "other.dat", "o");
            job.StartManualFolderWatch();
            Service.WaitUntil(() => job.TotalFilesQueued == 0 && job.TotalFilesProcessed == 1);
            Assert.Equal(wanted, job.LastFile);
        }

        [Fact]
        public void Real_time_watching_stamps_new_and_changed_files()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_RealTime, out folder);
            System.Threading.Thread.Sleep(500); // the watcher starts in the background
            string file = Service.Write(folder, "new.txt", "new");
            Service.WaitUntil(() => job.TotalFilesProcessed == 1);
            File.AppendAllText(file, " and changed");
            Service.WaitUntil(() => job.TotalFilesProcessed == 2);
            HashItem stamp = new HashItemClass();
            new HashableClass().ReadHashFromFileAttributes(file, stamp);
            Assert.Equal(15L, stamp.Filesize);
        }

        [Fact]
        public void Daily_watching_walks_the_folders_once_StartHour_has_come()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            Service.Write(folder, "daily.txt", "d");
            job.StartHour = DateTime.Today.AddDays(1).AddSeconds(-1);
            job.FileMonitoringType = FileMonitorType.FMT_Daily;
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(0ul, job.TotalFilesProcessed);
            job.StartHour = DateTime.Today;
            Service.WaitUntil(() => job.TotalFilesProcessed == 1);
        }

        [Fact]
        public void Diagnostic_logging_writes_a_log_that_can_be_copied()
        {
            ICEngine engine = Service.Fresh();
            engine.CreateJob("quiet");
            engine.Diagnostics = true;
            engine.CreateJob("logged");
            string target = Path.Combine(Service.TempFolder(), "Public");
            engine.CopyDiagnosticLogs(target);
            string log = File.ReadAllText(Path.Combine(target, "diagnostics.log"));
            Assert.Contains("logged", log);
            Assert.DoesNotContain("quiet", log);
        }

        [Fact]
        public void The_update_feed_gives_a_newer_version_only()
        {
            ICEngine engine = Service.Fresh();
            string feed = Path.Combine(Service.TempFolder(), "feed.txt");
            string version = "", link = "";
            Environment.SetEnvironmentVariable("IC_UPDATE_FEED", feed);
            Assert.ThrowsAny<Exception>(() => engine.IsNewVersionAvailable(ref version, ref link));

            File.WriteAllText(feed, "1.0.0.0\nhttp://updates.example/setup.exe\n");
            engine.IsNewVersionAvailable(ref version, ref link);
            Assert.Equal("", version + link);

            File.WriteAllText(feed, "1.2.0\nhttp://updates.example/setup.exe\n");
            engine.IsNewVersionAvailable(ref version, ref link);
            Assert.Equal("1.2.0", version);
            Assert.Equal("http://updates.example/setup.exe", link);
            Environment.SetEnvironmentVariable("IC_UPDATE_FEED", null);
        }

        [Fact]
        public void The_engine_reads_a_stamp_and_hashes_a_file_into_a_search_object()
        {
            ICEngine engine = Service.Fresh();
            string hash;
            string stamped = DesktopClientTests.Stamped("abc", out hash);
            SearchObject result = new SearchObject();
            engine.ReadHashFromFileAttributes(stamped, result);
            Assert.True(result.IsValid);
            Assert.Equal(hash, result.Hash);
            Assert.Equal(DateTime.Today, DateTime.FromFileTime(result.HashTime).Date);

            string plain = Service.Write(Service.TempFolder(), "plain.txt", "abc");
            engine.ReadHashFromFileAttributes(plain, result);
            Assert.False(result.IsValid);
            engine.CalculateHashFromFile(plain, result);
            Assert.Equal(hash, result.Hash);
            Assert.Equal(3L, result.Filesize);
        }

        [Fact]
        public void A_scan_is_found_by_its_description_and_deleted()
        {
            string folder;
            Job job = Service.Watching(Service.Fresh(), FileMonitorType.FMT_Manually, out folder);
            job.AddIntegrityScan(folder, false);
            job.AddIntegrityScan("", true);
            Service.WaitUntil(() => job.TotalIntegrityScans == 2);
            ScanDetail scan = new ScanDetail();
            job.GetFirstScanDetail(scan);
            string first = scan.Description;
            job.GetNextScanDetail(scan);
            Assert.NotEqual(first, scan.Description);

            job.GetScanDetailFromDescription(first, scan);
            scan.Delete();
            Assert.Equal(1u, job.TotalIntegrityScans);
            job.GetScanDetailFromDescription(first, scan);
            Assert.False(scan.Valid);
        }
    }
}
