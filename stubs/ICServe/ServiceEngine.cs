// Part of the stand-in for the integrity service (see Server.cs): the engine behind ICEngine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using ICHashLib;
using ICServeLib;

namespace ICServe
{
    /// <summary>
    /// What FlushSettings writes to the data folder and SyncStartup reads back.
    /// </summary>
    [DataContract(Namespace = "")]
    internal class Settings
    {
        [DataMember] public List<ServiceJob> Jobs = new List<ServiceJob>();
        [DataMember] public bool Diagnostics;
        /// <summary>The first SyncStartup: the trial runs 30 days from here.</summary>
        [DataMember] public DateTime FirstStart;
    }

    public class ServiceEngine : ICEngine
    {
        private const string SettingsFile = "settings.xml";
        private const string LogFile = "diagnostics.log";

        private Settings _settings = new Settings();
        /// <summary>Guards _settings, which SyncStartup replaces.</summary>
        private readonly object _settingsSync = new object();
        private readonly ServiceUser _user;
        private readonly object _logSync = new object();
        /// <summary>The data folder as it was when the engine was made.</summary>
        private readonly string _dataFolder = Server.DataFolder;

        public ServiceEngine()
        {
            _user = new ServiceUser(this);
        }

        public event _IICEngineEvents_JobCompleteEventHandler JobComplete;

        internal DateTime FirstStart
        {
            get { return _settings.FirstStart; }
        }

        public string ApplicationName
        {
            get { return Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyProductAttribute>().Product; }
        }

        public string ApplicationVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public bool Diagnostics
        {
            get { return _settings.Diagnostics; }
            set { _settings.Diagnostics = value; }
        }

        /// <summary>
        /// While diagnostics are on, appends one line to the log in the data folder.
        /// </summary>
        internal void Log(string format, params object[] args)
        {
            if (!_settings.Diagnostics)
                return;
            lock (_logSync)
            {
                File.AppendAllText(Path.Combine(_dataFolder, LogFile),
                    DateTime.Now.ToString("o") + " " + string.Format(format, args) + Environment.NewLine);
            }
        }

        internal void RaiseJobComplete()
        {
            _IICEngineEvents_JobCompleteEventHandler handler = JobComplete;
            if (handler != null)
                handler();
        }

        public void CopyDiagnosticLogs(string TargetFolder)
        {
            Directory.CreateDirectory(TargetFolder);
            foreach (string log in Directory.GetFiles(_dataFolder, "*.log"))
            {
                File.Copy(log, Path.Combine(TargetFolder, Path.GetFileName(log)), true);
            }
        }

        public User GetUser()
        {
            return _user;
        }

        /// <summary>Null when there is no job at Index.</summary>
        public Job GetJobAtIndex(int Index)
        {
            lock (_settingsSync)
            {
                return Index >= 0 && Index < _settings.Jobs.Count ? _settings.Jobs[Index] : null;
            }
        }

        public Job CreateJob(string JobName)
        {
            ServiceJob job = new ServiceJob(JobName);
            job.Start(this);
            lock (_settingsSync)
            {
                _settings.Jobs.Add(job);
            }
            Log("Job created: {0}", JobName);
            return job;
        }

        public void RemoveJob(Job Job)
        {
            ServiceJob job = Server.Own<ServiceJob>(Job);
            job.Stop();
            lock (_settingsSync)
            {
                _settings.Jobs.Remove(job);
            }
        }

        public void FlushSettings()
        {
            lock (_settingsSync)
            {
                // no job changes while it is written
                foreach (ServiceJob job in _settings.Jobs)
                    Monitor.Enter(job.Sync);
                try
                {
                    using (FileStream stream = File.Create(Path.Combine(_dataFolder, SettingsFile)))
                    {
                        new DataContractSerializer(typeof(Settings)).WriteObject(stream, _settings);
                    }
                }
                finally
                {
                    foreach (ServiceJob job in _settings.Jobs)
                        Monitor.Exit(job.Sync);
                }
            }
        }

        /// <summary>
        /// Reads the settings back from the data folder and starts their jobs. The first start is
        /// recorded there at once.
        /// </summary>
        public void SyncStartup()
        {
            string file = Path.Combine(_dataFolder, SettingsFile);
            lock (_settingsSync)
            {
                if (File.Exists(file))
                {
                    foreach (ServiceJob old in _settings.Jobs)
                        old.Stop();
                    using (FileStream stream = File.OpenRead(file))
                    {
                        _settings = (Settings)new DataContractSerializer(typeof(Settings)).ReadObject(stream);
                    }
                }
                foreach (ServiceJob job in _settings.Jobs)
                    job.Start(this);
            }
            if (_settings.FirstStart == DateTime.MinValue)
            {
                _settings.FirstStart = DateTime.Now;
                FlushSettings();
            }
            Log("Started with {0} job(s)", _settings.Jobs.Count);
        }

        public void ReadHashFromFileAttributes(string Filename, SearchObject SearchObj)
        {
            FillFromHashLib(Filename, SearchObj, true);
        }

        public void CalculateHashFromFile(string Filename, SearchObject SearchObj)
        {
            FillFromHashLib(Filename, SearchObj, false);
        }

        private static void FillFromHashLib(string Filename, SearchObject SearchObj, bool fromStamp)
        {
            HashItem item = new HashItemClass();
            HashableClass hashLib = new HashableClass();
            if (fromStamp)
                hashLib.ReadHashFromFileAttributes(Filename, item);
            else
                hashLib.CalculateHashFromFile(Filename, item);
            ServiceSearchObject target = Server.Own<ServiceSearchObject>(SearchObj);
            if (item.Valid)
                target.Fill(Filename, item.Hash, item.HashTime, item.Filesize);
            else
                target.Clear();
        }

        /// <summary>
        /// Asks the update feed that $IC_UPDATE_FEED names: a file whose first line is the newest
        /// version and whose second is its installer's link. Both come back only when that version
        /// is newer than this one; no feed fails as an unreachable server would.
        /// </summary>
        public void IsNewVersionAvailable(ref string Ver, ref string Http)
        {
            string feed = Environment.GetEnvironmentVariable("IC_UPDATE_FEED");
            if (string.IsNullOrEmpty(feed) || !File.Exists(feed))
                throw new COMException("The update server can't be reached.");
            string[] lines = File.ReadAllLines(feed);
            Ver = "";
            Http = "";
            Version newest;
            if (lines.Length >= 2 && Version.TryParse(lines[0].Trim(), out newest) && newest > new Version(ApplicationVersion))
            {
                Ver = newest.ToString();
                Http = lines[1].Trim();
            }
        }
    }
}
