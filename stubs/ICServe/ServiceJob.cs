// Part of the stand-in for the integrity service (see Server.cs): a job. It watches its folders,
// stamps the files of its queue on a worker thread, runs integrity scans and answers searches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using ICHashLib;
using ICServeLib;

namespace ICServe
{
    [DataContract(Namespace = "")]
    public class ServiceJob : Job
    {
        [DataMember] private string _name;
        [DataMember] private List<FolderRecord> _folders = new List<FolderRecord>();
        [DataMember] private List<string> _fileTypes = new List<string>();
        [DataMember] private List<string> _excludes = new List<string>();
        [DataMember] private bool _paused;
        [DataMember] private FileMonitorType _monitorType = FileMonitorType.FMT_RealTime;
        [DataMember] private DateTime _startHour = DateTime.Today;
        [DataMember] private DateTime _lastDailyRun;
        [DataMember] private ICServeLib.ThreadPriority _priority = ICServeLib.ThreadPriority.TP_Normal;
        [DataMember] private uint _sleepAfterFile;
        [DataMember] private string _lastFile = "";
        [DataMember] private DateTime _lastDate;
        [DataMember] private ulong _totalFiles;
        [DataMember] private long _totalBytes;
        [DataMember] private Dictionary<string, FileRecord> _records = new Dictionary<string, FileRecord>();
        [DataMember] private List<QueuedFile> _queue = new List<QueuedFile>();
        [DataMember] private List<PendingScan> _pendingScans = new List<PendingScan>();
        [DataMember] private List<ScanRecord> _scans = new List<ScanRecord>();
        [DataMember] private int _scanSequence;

        // what runs while the job is started; none of it is saved
        private object _sync;
        private ServiceEngine _engine;
        private HashableClass _hashLib;
        private Thread _worker;
        private AutoResetEvent _wake;
        private volatile bool _stopping;
        private List<FileSystemWatcher> _watchers;
        private Dictionary<long, Queue<FileRecord>> _searches;
        private long _lastSearch;

        internal ServiceJob(string name)
        {
            _name = name;
        }

        internal object Sync
        {
            get { return _sync; }
        }

        /// <summary>Starts the worker and the watchers; the engine calls it once for each job.</summary>
        internal void Start(ServiceEngine engine)
        {
            _engine = engine;
            _sync = new object();
            _hashLib = new HashableClass();
            _wake = new AutoResetEvent(false);
            _watchers = new List<FileSystemWatcher>();
            _searches = new Dictionary<long, Queue<FileRecord>>();
            UpdateWatchers();
            _worker = new Thread(Work) { IsBackground = true, Name = "ICServe job " + _name };
            _worker.Start();
        }

        internal void Stop()
        {
            _stopping = true;
            _wake.Set();
            lock (_sync)
            {
                foreach (FileSystemWatcher watcher in _watchers)
                    watcher.Dispose();
                _watchers.Clear();
            }
        }

        #region Folders, file types and excludes

        public void AddFolder(bool IncludeSubFolders, bool WatchForFileChanges, string Folder)
        {
            lock (_sync)
            {
                _folders.RemoveAll(f => SameFolder(f.Folder, Folder));
                _folders.Add(new FolderRecord { Folder = Server.FolderKey(Folder), IncludeSubFolders = IncludeSubFolders, WatchForFileChanges = WatchForFileChanges });
            }
            UpdateWatchers();
            _engine.Log("Folder added: {0}", Folder);
        }

        public void RemoveFolder(string Folder)
        {
            lock (_sync)
            {
                _folders.RemoveAll(f => SameFolder(f.Folder, Folder));
            }
            UpdateWatchers();
            _engine.Log("Folder removed: {0}", Folder);
        }

        private static bool SameFolder(string a, string b)
        {
            return string.Equals(Server.FolderKey(a), Server.FolderKey(b), StringComparison.OrdinalIgnoreCase);
        }

        public uint FolderCount
        {
            get { lock (_sync) return (uint)_folders.Count; }
        }

        public string get_FolderAtIndex(uint Index)
        {
            lock (_sync) return _folders[(int)Index].Folder;
        }

        public void AddFileType(string FileType)
        {
            lock (_sync)
            {
                if (!_fileTypes.Contains(FileType))
                    _fileTypes.Add(FileType);
            }
        }

        public void RemoveFileType(string FileType)
        {
            lock (_sync) _fileTypes.Remove(FileType);
        }

        public string get_FileTypeAtIndex(uint Index)
        {
            lock (_sync) return _fileTypes[(int)Index];
        }

        public void AddExcludeType(string Exclude)
        {
            lock (_sync)
            {
                if (!_excludes.Contains(Exclude))
                    _excludes.Add(Exclude);
            }
        }

        public void RemoveExcludeType(string Exclude)
        {
            lock (_sync) _excludes.Remove(Exclude);
        }

        public int ExcludeTypeCount
        {
            get { lock (_sync) return _excludes.Count; }
        }

        public string get_ExcludeTypeAtIndex(int Index)
        {
            lock (_sync) return _excludes[Index];
        }

        /// <summary>
        /// A file is wanted when one file type takes it ("*" takes all, else its extension, with or
        /// without "*." or ".") and no exclude pattern (wildcards * and ?) fits its name or path.
        /// </summary>
        private bool Wanted(string path)
        {
            string name = Path.GetFileName(path);
            string extension = Path.GetExtension(path).TrimStart('.');
            lock (_sync)
            {
                bool typed = _fileTypes.Any(t => t == "*" || t == "*.*"
                    || string.Equals(t.TrimStart('*').TrimStart('.'), extension, StringComparison.OrdinalIgnoreCase));
                return typed && !_excludes.Any(x => Fits(x, name) || Fits(x, path));
            }
        }

        private static bool Fits(string pattern, string text)
        {
            string regex = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase);
        }

        #endregion

        #region Watching and the queue

        public bool UserPaused
        {
            get { return _paused; }
            set { _paused = value; _wake.Set(); }
        }

        public FileMonitorType FileMonitoringType
        {
            get { return _monitorType; }
            set { _monitorType = value; UpdateWatchers(); }
        }

        public DateTime StartHour
        {
            get { return _startHour; }
            set { _startHour = value; }
        }

        public ICServeLib.ThreadPriority ThreadPriority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public uint SleepAfterFile
        {
            get { return _sleepAfterFile; }
            set { _sleepAfterFile = value; }
        }

        /// <summary>
        /// In real time, one watcher for each folder added with WatchForFileChanges queues the new
        /// and changed files; otherwise none watch.
        /// </summary>
        private void UpdateWatchers()
        {
            lock (_sync)
            {
                foreach (FileSystemWatcher watcher in _watchers)
                    watcher.Dispose();
                _watchers.Clear();
                if (_monitorType != FileMonitorType.FMT_RealTime)
                    return;
                foreach (FolderRecord folder in _folders.Where(f => f.WatchForFileChanges && Directory.Exists(Server.FolderPath(f.Folder))))
                {
                    FileSystemWatcher watcher = new FileSystemWatcher(Server.FolderPath(folder.Folder));
                    watcher.IncludeSubdirectories = folder.IncludeSubFolders;
                    // not Attributes: writing a stamp must not queue the file again
                    watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.Size;
                    watcher.Created += (s, e) => Enqueue(e.FullPath);
                    watcher.Changed += (s, e) => Enqueue(e.FullPath);
                    watcher.Renamed += (s, e) => Enqueue(e.FullPath);
                    watcher.EnableRaisingEvents = true;
                    _watchers.Add(watcher);
                }
            }
        }

        private void Enqueue(string path)
        {
            if (!File.Exists(path) || !Wanted(path))
                return;
            lock (_sync)
            {
                if (_queue.Any(q => q.Path == path))
                    return;
                _queue.Add(new QueuedFile { Path = path, Queued = DateTime.Now });
            }
            _wake.Set();
        }

        /// <summary>Walks every folder of the job into the queue now.</summary>
        public void StartManualFolderWatch()
        {
            List<FolderRecord> folders;
            lock (_sync) folders = _folders.ToList();
            foreach (FolderRecord folder in folders)
            {
                string path = Server.FolderPath(folder.Folder);
                if (!Directory.Exists(path))
                    continue;
                SearchOption depth = folder.IncludeSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (string file in Directory.EnumerateFiles(path, "*", depth))
                    Enqueue(file);
            }
            _engine.Log("Folders walked into the queue");
        }

        public void RemoveQueuedFile(string Filename)
        {
            lock (_sync) _queue.RemoveAll(q => q.Path == Filename);
        }

        public ulong TotalFilesQueued
        {
            get { lock (_sync) return (ulong)_queue.Count; }
        }

        public uint QueuedFolderCount
        {
            get { lock (_sync) return (uint)_queue.Select(q => Path.GetDirectoryName(q.Path)).Distinct().Count(); }
        }

        public string LastFile
        {
            get { return _lastFile; }
        }

        public DateTime LastDate
        {
            get { return _lastDate; }
        }

        public ulong TotalFilesProcessed
        {
            get { return _totalFiles; }
        }

        public long TotalBytesProcessed
        {
            get { return _totalBytes; }
        }

        /// <summary>
        /// The worker: walks the folders daily at StartHour and, unless paused, runs the waiting
        /// scans and stamps the queued files oldest first with the priority and the sleep set.
        /// </summary>
        private void Work()
        {
            while (!_stopping)
            {
                _wake.WaitOne(1000);
                if (_stopping)
                    break;
                RunPendingScans();
                DateTime now = DateTime.Now;
                if (_monitorType == FileMonitorType.FMT_Daily && _lastDailyRun.Date < now.Date && now.TimeOfDay >= _startHour.TimeOfDay)
                {
                    _lastDailyRun = now;
                    StartManualFolderWatch();
                }
                bool processed = false;
                while (!_stopping && !_paused)
                {
                    QueuedFile next;
                    lock (_sync)
                    {
                        next = _queue.FirstOrDefault();
                        if (next == null)
                            break;
                        _queue.RemoveAt(0);
                    }
                    Thread.CurrentThread.Priority = (System.Threading.ThreadPriority)(int)_priority;
                    Process(next.Path);
                    processed = true;
                    if (_sleepAfterFile > 0)
                        Thread.Sleep((int)_sleepAfterFile);
                }
                if (processed)
                {
                    // the service keeps what it did, as it would in its own database
                    _engine.FlushSettings();
                    _engine.RaiseJobComplete();
                }
            }
        }

        /// <summary>
        /// Stamps the file, unless its stamp already holds its hash, and records it once for each
        /// stamp.
        /// </summary>
        private void Process(string path)
        {
            HashItem now = new HashItemClass();
            HashItem stamp = new HashItemClass();
            if (!HashNow(path, now) || !now.Valid)
                return;
            _hashLib.ReadHashFromFileAttributes(path, stamp);
            if (stamp.Valid && stamp.Hash == now.Hash && stamp.Filesize == now.Filesize)
                now = stamp;
            else if (!_hashLib.WriteHashToFileAttributes(path, now))
            {
                _engine.Log("Could not stamp {0}", path);
                return;
            }
            lock (_sync)
            {
                FileRecord known;
                if (_records.TryGetValue(path, out known) && known.Hash == now.Hash && known.Time == now.HashTime)
                    return; // queued again, but unchanged since this job stamped it
                _records[path] = new FileRecord { Path = path, Hash = now.Hash, Time = now.HashTime, Size = now.Filesize };
                _lastFile = path;
                _lastDate = now.HashTime;
                _totalFiles++;
                _totalBytes += now.Filesize;
            }
            _engine.Log("Stamped {0}", path);
        }

        #endregion

        #region Integrity scans

        /// <summary>Queues a scan of the recorded files under Folder ("" means all of them).</summary>
        public void AddIntegrityScan(string Folder, bool IncludeSubFolders)
        {
            lock (_sync) _pendingScans.Add(new PendingScan { Folder = Folder, IncludeSubFolders = IncludeSubFolders });
            _wake.Set();
        }

        public uint PendingIntegrityScans
        {
            get { lock (_sync) return (uint)_pendingScans.Count; }
        }

        public uint TotalIntegrityScans
        {
            get { lock (_sync) return (uint)_scans.Count; }
        }

        public DateTime LastScanDate
        {
            get { lock (_sync) return _scans.Count > 0 ? _scans.Max(s => s.Created) : DateTime.MinValue; }
        }

        private void RunPendingScans()
        {
            while (!_stopping && !_paused)
            {
                PendingScan pending;
                List<string> files;
                lock (_sync)
                {
                    pending = _pendingScans.FirstOrDefault();
                    if (pending == null)
                        return;
                    files = _records.Keys.Where(p => pending.Folder.Length == 0 || Server.IsUnder(p, pending.Folder, pending.IncludeSubFolders)).OrderBy(p => p).ToList();
                }
                ScanRecord scan = new ScanRecord { Created = DateTime.Now };
                foreach (string file in files)
                    scan.Items.Add(new ScanItemRecord { Path = file, Status = Check(file) });
                lock (_sync)
                {
                    _scanSequence++;
                    scan.Description = string.Format(CultureInfo.InvariantCulture, "#{0} {1:o} {2}", _scanSequence, scan.Created, pending.Folder.Length == 0 ? "*" : pending.Folder);
                    _scans.Add(scan);
                    _pendingScans.Remove(pending);
                }
                _engine.Log("Scan finished: {0}, {1} file(s)", scan.Description, scan.Items.Count);
                _engine.FlushSettings();
            }
        }

        private ScanItemStatus Check(string path)
        {
            if (!File.Exists(path))
                return ScanItemStatus.SIS_Missing_Source_File;
            HashItem stamp = new HashItemClass();
            _hashLib.ReadHashFromFileAttributes(path, stamp);
            if (!stamp.Valid)
                return ScanItemStatus.SIS_No_Hash_Data;
            HashItem now = new HashItemClass();
            // a file that can't be read can't be shown to match its stamp
            if (!HashNow(path, now))
                return ScanItemStatus.SIS_Fail;
            return now.Hash == stamp.Hash ? ScanItemStatus.SIS_Success : ScanItemStatus.SIS_Fail;
        }

        /// <summary>Hashes the file as it is now; false (and a log line) when it can't be read.</summary>
        private bool HashNow(string path, HashItem item)
        {
            try
            {
                _hashLib.CalculateHashFromFile(path, item);
                return true;
            }
            catch (IOException e)
            {
                _engine.Log("Could not read {0}: {1}", path, e.Message);
                return false;
            }
        }

        public void GetFirstScanDetail(ScanDetail Scan)
        {
            List<ScanRecord> scans;
            lock (_sync) scans = _scans.ToList();
            Server.Own<ServiceScanDetail>(Scan).Show(this, scans, 0);
        }

        public void GetNextScanDetail(ScanDetail Scan)
        {
            Server.Own<ServiceScanDetail>(Scan).ShowNext();
        }

        public void CloseFirstNextScanDetail(ScanDetail Scan)
        {
            Server.Own<ServiceScanDetail>(Scan).Show(this, null, 0);
        }

        public void GetScanDetailFromDescription(string Description, ScanDetail Scan)
        {
            List<ScanRecord> found;
            lock (_sync) found = _scans.Where(s => s.Description == Description).ToList();
            Server.Own<ServiceScanDetail>(Scan).Show(this, found, 0);
        }

        internal void DeleteScan(ScanRecord scan)
        {
            lock (_sync) _scans.Remove(scan);
        }

        #endregion

        #region Searches

        /// <summary>
        /// Takes the results now: files whose name holds Param, files stamped on the day Param
        /// names, the recorded subfolders of the folder Param or the files directly in it, or the
        /// queued files oldest first.
        /// </summary>
        public long OpenSearch(JobSearchType SearchType, string Param)
        {
            IEnumerable<FileRecord> results;
            lock (_sync)
            {
                IEnumerable<FileRecord> records = _records.Values.OrderBy(r => r.Path).ToList();
                string folder = Server.FolderPath(Param);
                switch (SearchType)
                {
                    case JobSearchType.JS_By_Name:
                        results = records.Where(r => Path.GetFileName(r.Path).IndexOf(Param, StringComparison.OrdinalIgnoreCase) >= 0);
                        break;
                    case JobSearchType.JS_By_Date:
                        DateTime day;
                        bool isDay = DateTime.TryParse(Param, out day) || DateTime.TryParse(Param, CultureInfo.InvariantCulture, DateTimeStyles.None, out day);
                        results = records.Where(r => isDay && r.Time.Date == day.Date);
                        break;
                    case JobSearchType.JS_Folders_Within_Folder:
                        results = records.Select(r => Path.GetDirectoryName(r.Path))
                            .Where(d => d.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                            .Select(d => Path.Combine(folder, d.Substring(folder.Length + 1).Split(Path.DirectorySeparatorChar)[0]))
                            .Distinct().Select(d => new FileRecord { Path = d });
                        break;
                    case JobSearchType.JS_Files_Within_Folder:
                        results = records.Where(r => Server.IsUnder(r.Path, folder, false));
                        break;
                    case JobSearchType.JS_Queued_By_Date:
                        results = _queue.OrderBy(q => q.Queued).Select(q => new FileRecord { Path = q.Path });
                        break;
                    default:
                        results = Enumerable.Empty<FileRecord>();
                        break;
                }
                _searches[++_lastSearch] = new Queue<FileRecord>(results.ToList());
                return _lastSearch;
            }
        }

        public void GetNextSearchObject(long SearchHandle, SearchObject SearchObject)
        {
            ServiceSearchObject target = Server.Own<ServiceSearchObject>(SearchObject);
            FileRecord next = null;
            lock (_sync)
            {
                Queue<FileRecord> results;
                if (_searches.TryGetValue(SearchHandle, out results) && results.Count > 0)
                    next = results.Dequeue();
            }
            if (next != null)
                target.Fill(next.Path, next.Hash, next.Time, next.Size);
            else
                target.Clear();
        }

        public void CloseSearch(long SearchHandle)
        {
            lock (_sync) _searches.Remove(SearchHandle);
        }

        #endregion
    }
}
