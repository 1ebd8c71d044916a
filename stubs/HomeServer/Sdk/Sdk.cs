// Stand-in for the Home Server SDK (a plain stand-in: the console, its services and the server's
// share manager can't be had here). Shares are the folders under $WHS_SHARES; creating, removing
// or renaming one raises a share event to every advised sink.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.HomeServer.Extensibility
{
    /// <summary>A tab that the console loads: built with (width, height, IConsoleServices).</summary>
    public interface IConsoleTab
    {
        string TabText { get; }
        Bitmap TabImage { get; }
        Control TabControl { get; }
        Guid SettingsGuid { get; }
        bool GetHelp();
    }

    /// <summary>What the console does for its tabs.</summary>
    public interface IConsoleServices
    {
        void OpenUrl(string url);
    }
}

namespace Microsoft.HomeServer.SDK.Interop.v1
{
    public interface IShareInfo
    {
        string Name { get; }
        string Description { get; }
        string Path { get; }
    }

    public interface IWHSInfo2
    {
        /// <summary>The server's shares, as an IShareInfo[].</summary>
        Array GetShareInfo();
    }

    public interface WHSInfo : IWHSInfo2
    {
    }

    public class WHSInfoClass : WHSInfo
    {
        /// <summary>$WHS_SHARES, else the user's local application data folder plus Shares; made when missing.</summary>
        public static string SharesFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("WHS_SHARES");
                if (string.IsNullOrEmpty(folder))
                    folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Shares");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public Array GetShareInfo()
        {
            return Directory.GetDirectories(SharesFolder).OrderBy(d => d)
                .Select(d => (IShareInfo)new ShareInfo(d)).ToArray();
        }

        private class ShareInfo : IShareInfo
        {
            public ShareInfo(string path)
            {
                Path = path;
                Name = System.IO.Path.GetFileName(path);
                Description = "Shared folder " + Name;
            }

            public string Name { get; private set; }
            public string Description { get; private set; }
            public string Path { get; private set; }
        }
    }
}

namespace qsmif
{
    public enum QSM_SHARE_EVENT
    {
        QSM_SHARE_CREATED,
        QSM_SHARE_DELETED,
        QSM_SHARE_RENAMED,
    }

    public enum QSM_DISK_EVENT
    {
    }

    public enum QSM_FOLDER_EVENT
    {
    }

    public enum QSM_GLOBAL_EVENT
    {
    }

    public enum QSM_VOLUME_EVENT
    {
    }

    /// <summary>An operation of the storage manager; this stand-in runs none.</summary>
    public interface IQSMAsync
    {
    }

    public interface IQSMAdviseSink
    {
        int AllowOperation(IQSMAsync pAsync);
        void OnCancelOperation(IQSMAsync pAsync);
        void OnDiskEvent(Guid gDisk, QSM_DISK_EVENT eWhat);
        void OnFolderEvent(Guid gFolder, QSM_FOLDER_EVENT eWhat);
        void OnGlobalEvent(Guid gQSM, QSM_GLOBAL_EVENT eWhat);
        void OnOperationFinished(IQSMAsync pAsync);
        void OnOperationProgress(IQSMAsync pAsync);
        void OnOperationStarted(IQSMAsync pAsync);
        void OnPrepOperation(IQSMAsync pAsync);
        void OnShareEvent(Guid gShare, QSM_SHARE_EVENT eWhat);
        void OnVolumeEvent(Guid gVol, QSM_VOLUME_EVENT eWhat);
    }

    /// <summary>
    /// The storage manager: each advised sink hears of share folders created, deleted or renamed
    /// under the shares folder for as long as the process runs.
    /// </summary>
    public class QSMClass
    {
        private static readonly List<FileSystemWatcher> _watchers = new List<FileSystemWatcher>();
        private static readonly Dictionary<uint, uint> _levels = new Dictionary<uint, uint>();

        public uint Advise(IQSMAdviseSink sink)
        {
            FileSystemWatcher watcher = new FileSystemWatcher(Microsoft.HomeServer.SDK.Interop.v1.WHSInfoClass.SharesFolder);
            watcher.NotifyFilter = NotifyFilters.DirectoryName;
            watcher.Created += (s, e) => sink.OnShareEvent(Guid.Empty, QSM_SHARE_EVENT.QSM_SHARE_CREATED);
            watcher.Deleted += (s, e) => sink.OnShareEvent(Guid.Empty, QSM_SHARE_EVENT.QSM_SHARE_DELETED);
            watcher.Renamed += (s, e) => sink.OnShareEvent(Guid.Empty, QSM_SHARE_EVENT.QSM_SHARE_RENAMED);
            watcher.EnableRaisingEvents = true;
            lock (_watchers)
            {
                _watchers.Add(watcher);
                return (uint)_watchers.Count;
            }
        }

        public void SetAdviseLevel(uint cookie, uint level)
        {
            lock (_watchers) _levels[cookie] = level;
        }
    }
}

namespace Microsoft.HomeServer.Controls.QSM
{
    /// <summary>The kinds of storage manager events a control can register for.</summary>
    public enum QsmInterest
    {
        QsmInterestDiskEvent = 0,
        QsmInterestVolumeEvent = 1,
        QsmInterestShareEvent = 2,
        QsmInterestFolderEvent = 3,
    }
}

namespace Microsoft.HomeServer.Common.Client
{
    /// <summary>The names of the standard shares.</summary>
    public static class ShareManager
    {
        public const string PhotosShareName = "Photos";
        public const string MusicShareName = "Music";
        public const string VideosShareName = "Videos";
        public const string PublicShareName = "Public";
        public const string SoftwareShareName = "Software";
        public const string RecordedTVShareName = "Recorded TV";
    }
}
