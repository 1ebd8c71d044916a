// Part of the stand-in for the integrity service (see Server.cs): the user (the licence server's
// stand-in), scan details, scan items and search objects, and the records jobs keep.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ICServeLib;

namespace ICServe
{
    /// <summary>
    /// Data-contract records hold what a job keeps: watched folders, processed file stamps, queued
    /// files, pending scans, and finished scans with their items. The Service classes implement the
    /// ICServeLib interfaces on top of those records. ServiceUser is never valid and always a
    /// trial, which counts as expired once 30 days have passed since the engine's FirstStart,
    /// unless FirstStart is DateTime.MinValue. ServiceScanDetail is pointed at one scan in a list
    /// by Show. Its first and next item calls copy the matching records, one at a time, into the
    /// ScanItem the caller supplies, which reports Valid false once the list runs out. A warning
    /// means either a missing source file or missing hash data.
    /// </summary>
    [DataContract(Namespace = "")]
    internal class FolderRecord
    {
        [DataMember] public string Folder;
        [DataMember] public bool IncludeSubFolders;
        [DataMember] public bool WatchForFileChanges;
    }

    /// <summary>A processed file: its stamp as the job wrote it.</summary>
    [DataContract(Namespace = "")]
    internal class FileRecord
    {
        [DataMember] public string Path;
        [DataMember] public string Hash;
        [DataMember] public DateTime Time;
        [DataMember] public long Size;
    }

    [DataContract(Namespace = "")]
    internal class QueuedFile
    {
        [DataMember] public string Path;
        [DataMember] public DateTime Queued;
    }

    [DataContract(Namespace = "")]
    internal class PendingScan
    {
        [DataMember] public string Folder;
        [DataMember] public bool IncludeSubFolders;
    }

    [DataContract(Namespace = "")]
    internal class ScanItemRecord
    {
        [DataMember] public string Path;
        [DataMember] public ScanItemStatus Status;
    }

    /// <summary>A finished integrity scan.</summary>
    [DataContract(Namespace = "")]
    internal class ScanRecord
    {
        [DataMember] public string Description;
        [DataMember] public DateTime Created;
        [DataMember] public List<ScanItemRecord> Items = new List<ScanItemRecord>();

        public IEnumerable<ScanItemRecord> Matching(ScanItemResult result)
        {
            switch (result)
            {
                case ScanItemResult.SIR_Pass:
                    return Items.Where(i => i.Status == ScanItemStatus.SIS_Success);
                case ScanItemResult.SIR_Fail:
                    return Items.Where(i => i.Status == ScanItemStatus.SIS_Fail);
                case ScanItemResult.SIR_Warning:
                    return Items.Where(i => i.Status == ScanItemStatus.SIS_Missing_Source_File || i.Status == ScanItemStatus.SIS_No_Hash_Data);
                default:
                    return Items;
            }
        }
    }

    /// <summary>
    /// The licence server's stand-in: it refuses every registration, and the trial expires 30 days
    /// after the engine's first start. No name, key or setting makes a user valid.
    /// </summary>
    public class ServiceUser : User
    {
        private readonly ServiceEngine _engine;

        internal ServiceUser(ServiceEngine engine)
        {
            _engine = engine;
        }

        public string Name { get; set; }

        public string SerialNumber { get; set; }

        public void ValidateUser()
        {
            _engine.Log("Registration refused for {0}", Name);
        }

        public bool IsValid
        {
            get { return false; }
        }

        public bool IsTrial
        {
            get { return true; }
        }

        public bool IsExpired
        {
            get { return _engine.FirstStart != DateTime.MinValue && DateTime.Now >= _engine.FirstStart.AddDays(30); }
        }
    }

    public class ServiceSearchObject : SearchObject
    {
        public bool IsValid { get; private set; }
        public string Filename { get; private set; }
        public string Hash { get; private set; }
        public long HashTime { get; private set; }
        public long Filesize { get; private set; }

        internal void Fill(string filename, string hash, DateTime time, long size)
        {
            IsValid = true;
            Filename = filename;
            Hash = hash ?? "";
            HashTime = time == DateTime.MinValue ? 0 : time.ToFileTime();
            Filesize = size;
        }

        internal void Clear()
        {
            IsValid = false;
            Filename = "";
            Hash = "";
            HashTime = 0;
            Filesize = 0;
        }
    }

    public class ServiceScanItem : ScanItem
    {
        public bool Valid { get; private set; }
        public string Filename { get; private set; }
        public ScanItemStatus Status { get; private set; }

        internal void Fill(ScanItemRecord record)
        {
            Valid = record != null;
            Filename = Valid ? record.Path : "";
            Status = Valid ? record.Status : ScanItemStatus.SIS_None;
        }
    }

    /// <summary>
    /// A caller's scan detail: filled by the job's scan calls, it then iterates its own items.
    /// </summary>
    public class ServiceScanDetail : ScanDetail
    {
        private ServiceJob _job;
        private ScanRecord _scan;
        private List<ScanRecord> _scans;
        private int _scanIndex;
        private List<ScanItemRecord> _items;
        private int _itemIndex;

        /// <summary>Shows the scan at index of scans, or nothing once the index is past them.</summary>
        internal void Show(ServiceJob job, List<ScanRecord> scans, int index)
        {
            _job = job;
            _scans = scans;
            _scanIndex = index;
            _scan = scans != null && index < scans.Count ? scans[index] : null;
        }

        internal void ShowNext()
        {
            Show(_job, _scans, _scanIndex + 1);
        }

        public bool Valid
        {
            get { return _scan != null; }
        }

        public DateTime CreationDate
        {
            get { return _scan != null ? _scan.Created : DateTime.MinValue; }
        }

        public string Description
        {
            get { return _scan != null ? _scan.Description : ""; }
        }

        public void GetFirstScanItem(ScanItem Item, ScanItemResult Result)
        {
            _items = _scan != null ? _scan.Matching(Result).ToList() : new List<ScanItemRecord>();
            _itemIndex = 0;
            FillItem(Item);
        }

        public void GetNextScanItem(ScanItem Item)
        {
            _itemIndex++;
            FillItem(Item);
        }

        private void FillItem(ScanItem Item)
        {
            bool more = _items != null && _itemIndex < _items.Count;
            Server.Own<ServiceScanItem>(Item).Fill(more ? _items[_itemIndex] : null);
        }

        public void CloseFirstNextScanItem()
        {
            _items = null;
        }

        public void GetStats(ref DateTime Date, ref ulong TotalFiles, ref ulong TotalSuccess, ref ulong TotalWarnings, ref ulong TotalErrors)
        {
            Date = CreationDate;
            TotalFiles = (ulong)(_scan != null ? _scan.Items.Count : 0);
            TotalSuccess = (ulong)(_scan != null ? _scan.Matching(ScanItemResult.SIR_Pass).Count() : 0);
            TotalWarnings = (ulong)(_scan != null ? _scan.Matching(ScanItemResult.SIR_Warning).Count() : 0);
            TotalErrors = (ulong)(_scan != null ? _scan.Matching(ScanItemResult.SIR_Fail).Count() : 0);
        }

        /// <summary>Deletes the scan shown from its job.</summary>
        public void Delete()
        {
            if (_scan != null)
                _job.DeleteScan(_scan);
            _scan = null;
        }
    }
}
