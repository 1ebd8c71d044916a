/*
 * Declares the .NET view of a COM type library: interfaces whose members carry dispatch IDs,
 * classes whose extern members the runtime forwards to the COM object with the class's GUID, one
 * enum, and sink classes that take event calls from the COM side. A caller creates
 * EventLoggerClass or ICEngineClass with new, which the runtime turns into creation of the COM
 * object by that GUID, and then works through the interfaces. The engine hands out Job and User
 * objects, and jobs walk searches and scans through first or open, next and close calls. The only
 * logic here is the event forwarding in _IICEngineEvents_SinkHelper.
 */
namespace ICServeLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Receives _IJobEvents calls on the .NET side. FHidden keeps it out of type browsers, and
    /// ClassInterfaceType.None means COM sees only the interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IJobEvents_SinkHelper : _IJobEvents {
        /// <summary>
        /// Public so code outside the class can store and read a registration value; it starts at
        /// zero and nothing in the class changes it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create a sink.
        /// </summary>
        internal _IJobEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IEventLoggerEvents_SinkHelper : _IEventLoggerEvents {
        public int m_dwCookie;
        internal _IEventLoggerEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IUserEvents_SinkHelper : _IUserEvents {
        public int m_dwCookie;
        internal _IUserEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IICEngineEvents_SinkHelper : _IICEngineEvents {
        
        /// <summary>
        /// Handler chain run by JobComplete; while null there is no listener and the event is
        /// dropped.
        /// </summary>
        public _IICEngineEvents_JobCompleteEventHandler m_JobCompleteDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM side through _IICEngineEvents; it carries no arguments, so handlers
        /// get no data with the event.
        /// </summary>
        public void JobComplete() {
            if ((m_JobCompleteDelegate != null)) {
                m_JobCompleteDelegate();
            }
        }
        
        /// <summary>
        /// Clears both fields, so a new sink forwards nothing until a delegate is assigned.
        /// </summary>
        internal _IICEngineEvents_SinkHelper() {
            m_dwCookie = 0;
            m_JobCompleteDelegate = null;
        }
    }

    /// <summary>
    /// The string lists the source interfaces; each name ends with a null character and an extra
    /// one ends the list.
    /// </summary>
    [ComSourceInterfacesAttribute("ICServeLib._IEventLoggerEvents\0\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("E98B12C7-CAA2-4128-A53C-037453312E01")]
    [ComImportAttribute()]
    public class EventLoggerClass : IEventLogger, EventLogger, _IEventLoggerEvents_Event {
        
        /// <summary>
        /// InternalCall extern members of a ComImport class have no .NET body; the runtime forwards
        /// each call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ClearAll();

        /// <summary>
        /// Index is 64-bit unsigned; since nothing is returned, any detail reaches the caller only
        /// through the EventDetail object passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetEventDetailAtIndex([In()] ulong Index, [MarshalAs(UnmanagedType.Interface)] EventDetail EventDetail);
    }

    /// <summary>
    /// Crosses to COM as its int value, so renumbering a member changes what the service receives.
    /// </summary>
    [GuidAttribute("FD7AC78B-6FC7-4D18-A70D-1D81F4F2514A")]
    public enum FileMonitorType : int {
        
        /// <summary>
        /// Zero, so a FileMonitorType field left unset reads as FMT_RealTime.
        /// </summary>
        FMT_RealTime = 0,
        
        FMT_Manually = 1,
        
        FMT_Daily = 2,
        
        FMT_Weekly = 3,
    }

    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("40CEB7DB-3F50-40BD-AC87-7680D9577079")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("ICServeLib._IICEngineEvents\0\0")]
    [ComImportAttribute()]
    public class ICEngineClass : IICEngine, ICEngine, _IICEngineEvents_Event {
        
        /// <summary>
        /// [In] means the string goes to the callee only; nothing is copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void CopyDiagnosticLogs([In()] [MarshalAs(UnmanagedType.BStr)] string TargetFolder);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern User GetUser();

        /// <summary>
        /// The index is a signed int here, unlike the uint and ulong indexes elsewhere, and a
        /// negative value is passed through as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Job GetJobAtIndex(int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Job CreateJob([MarshalAs(UnmanagedType.BStr)] string JobName);

        /// <summary>
        /// Takes the Job object itself, not its name or index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void RemoveJob([MarshalAs(UnmanagedType.Interface)] Job Job);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void FlushSettings();

        /// <summary>
        /// Returns nothing, so the result reaches the caller only through the SearchObj passed in;
        /// CalculateHashFromFile has the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ReadHashFromFileAttributes([In()] [MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Interface)] SearchObject SearchObj);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SyncStartup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void CalculateHashFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Interface)] SearchObject SearchObj);

        /// <summary>
        /// Both strings are ref, so the caller's values are sent and the callee may replace either
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void IsNewVersionAvailable([MarshalAs(UnmanagedType.BStr)] ref string Ver, [MarshalAs(UnmanagedType.BStr)] ref string Http);

        /// <summary>
        /// Only a getter is declared, so the value is read-only from .NET.
        /// </summary>
        [DispId(1)]
        public virtual extern string ApplicationName
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(2)]
        public virtual extern string ApplicationVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        public virtual extern bool Diagnostics
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// Handlers added here run when the COM object raises JobComplete through the
        /// _IICEngineEvents source named on the class.
        /// </summary>
        public virtual extern event _IICEngineEvents_JobCompleteEventHandler JobComplete;
    }

    /// <summary>
    /// FDual lets callers reach members through the vtable or through IDispatch by DispId. Vtable
    /// slots follow declaration order, so reordering or inserting members breaks early-bound
    /// callers, and changing a DispId breaks late-bound ones.
    /// </summary>
    [GuidAttribute("B5D6CF32-59BE-4A6F-86DC-70220D8392F9")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImportAttribute()]
    public interface IEventLogger {
        
        [DispId(1)]
        void ClearAll();

        [DispId(3)]
        void GetEventDetailAtIndex([In()] ulong Index, [MarshalAs(UnmanagedType.Interface)] EventDetail EventDetail);
    }

    [GuidAttribute("CD1A0306-5DA5-4657-A2F6-A213BDDB4722")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImportAttribute()]
    public interface IICEngine {
        
        /// <summary>
        /// Marshalled back as a BSTR and exposed as a .NET string.
        /// </summary>
        [DispId(1)]
        string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        string ApplicationVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// While on, the service logs what it does; CopyDiagnosticLogs copies those logs.
        /// </summary>
        [DispId(3)]
        bool Diagnostics { get; set; }

        [DispId(5)]
        void CopyDiagnosticLogs([In()] [MarshalAs(UnmanagedType.BStr)] string TargetFolder);

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User GetUser();

        /// <summary>
        /// Signed index, matching the engine class.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Job GetJobAtIndex(int Index);

        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Job CreateJob([MarshalAs(UnmanagedType.BStr)] string JobName);

        [DispId(10)]
        void RemoveJob([MarshalAs(UnmanagedType.Interface)] Job Job);

        [DispId(11)]
        void FlushSettings();

        [DispId(12)]
        void ReadHashFromFileAttributes([In()] [MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Interface)] SearchObject SearchObj);

        [DispId(13)]
        void SyncStartup();

        [DispId(14)]
        void CalculateHashFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Interface)] SearchObject SearchObj);

        [DispId(15)]
        void IsNewVersionAvailable([MarshalAs(UnmanagedType.BStr)] ref string Ver, [MarshalAs(UnmanagedType.BStr)] ref string Http);
    }

    /// <summary>
    /// Dual interface, so the same ordering rule applies: keep members in their declared order.
    /// </summary>
    [GuidAttribute("ECE6BB49-FE92-487C-AE19-65181AB791FB")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImportAttribute()]
    public interface IJob {
        
        /// <summary>
        /// Both flags are bool and come before Folder, so swapping them still compiles but changes
        /// the meaning.
        /// </summary>
        [DispId(1)]
        void AddFolder([In()] bool IncludeSubFolders, [In()] bool WatchForFileChanges, [In()] [MarshalAs(UnmanagedType.BStr)] string Folder);

        [DispId(2)]
        void RemoveFolder([In()] [MarshalAs(UnmanagedType.BStr)] string Folder);

        /// <summary>
        /// Unsigned, like the index of get_FolderAtIndex: with a count of 3 the indexes are 0, 1
        /// and 2.
        /// </summary>
        [DispId(3)]
        uint FolderCount { get; }

        /// <summary>
        /// Folders are kept with a trailing backslash; the index is unsigned, as in get_FileTypeAtIndex.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FolderAtIndex([In()] uint Index);

        [DispId(5)]
        void AddFileType([In()] [MarshalAs(UnmanagedType.BStr)] string FileType);

        [DispId(6)]
        void RemoveFileType([In()] [MarshalAs(UnmanagedType.BStr)] string FileType);

        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileTypeAtIndex([In()] uint Index);

        [DispId(9)]
        bool UserPaused { get; set; }

        [DispId(10)]
        FileMonitorType FileMonitoringType { get; set; }

        /// <summary>
        /// Returns a 64-bit handle that GetNextSearchObject and CloseSearch take; ComAliasName
        /// keeps the type library's JobSearchType name on the parameter.
        /// </summary>
        [DispId(11)]
        long OpenSearch([In()] [ComAliasName("ICServeLib.JobSearchType")] JobSearchType SearchType, [In()] [MarshalAs(UnmanagedType.BStr)] string Param);

        /// <summary>
        /// Each result is written into the SearchObject passed in, not returned.
        /// </summary>
        [DispId(12)]
        void GetNextSearchObject([In()] long SearchHandle, [MarshalAs(UnmanagedType.Interface)] SearchObject SearchObject);

        [DispId(13)]
        void CloseSearch([In()] long SearchHandle);

        /// <summary>
        /// Only the time of day counts: daily watching walks the folders at this time.
        /// </summary>
        [DispId(14)]
        System.DateTime StartHour { get; set; }

        [DispId(15)]
        string LastFile { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// DateTime crosses COM as an OLE Automation date.
        /// </summary>
        [DispId(16)]
        System.DateTime LastDate { get; }

        [DispId(17)]
        ulong TotalFilesProcessed { get; }

        /// <summary>
        /// Signed 64-bit, while the file counts are unsigned, so mixing them needs a cast.
        /// </summary>
        [DispId(18)]
        long TotalBytesProcessed { get; }

        [DispId(19)]
        ulong TotalFilesQueued { get; }

        [DispId(20)]
        uint QueuedFolderCount { get; }

        /// <summary>
        /// Priority of the worker that stamps queued files.
        /// </summary>
        [DispId(21)]
        ThreadPriority ThreadPriority { get; set; }

        [DispId(22)]
        void RemoveQueuedFile([In()] [MarshalAs(UnmanagedType.BStr)] string Filename);

        /// <summary>
        /// Folder comes first and the flag last, the reverse of AddFolder.
        /// </summary>
        [DispId(23)]
        void AddIntegrityScan([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, [In()] bool IncludeSubFolders);

        [DispId(24)]
        uint PendingIntegrityScans { get; }

        /// <summary>
        /// No handle is passed between first, next and close, so the position is held by the callee
        /// or by the ScanDetail object itself.
        /// </summary>
        [DispId(25)]
        void GetFirstScanDetail([MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);

        [DispId(26)]
        void GetNextScanDetail([MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);

        /// <summary>
        /// Ends a walk begun with GetFirstScanDetail, taking the same kind of object.
        /// </summary>
        [DispId(27)]
        void CloseFirstNextScanDetail([MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);

        /// <summary>
        /// Looks up a scan by its Description and writes it into Scan.
        /// </summary>
        [DispId(28)]
        void GetScanDetailFromDescription([In()] [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);

        [DispId(29)]
        System.DateTime LastScanDate { get; }

        [DispId(30)]
        uint TotalIntegrityScans { get; }

        /// <summary>
        /// Milliseconds the worker sleeps after each file, to limit CPU and disk use.
        /// </summary>
        [DispId(31)]
        uint SleepAfterFile { get; set; }

        [DispId(33)]
        void StartManualFolderWatch();

        [DispId(38)]
        void AddExcludeType([In()] [MarshalAs(UnmanagedType.BStr)] string Exclude);

        [DispId(39)]
        void RemoveExcludeType([In()] [MarshalAs(UnmanagedType.BStr)] string Exclude);

        /// <summary>
        /// A signed count that pairs with the signed index of get_ExcludeTypeAtIndex.
        /// </summary>
        [DispId(40)]
        int ExcludeTypeCount { get; }

        [DispId(41)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ExcludeTypeAtIndex([In()] int Index);
    }

    /// <summary>
    /// Dual interface; the same vtable-order rule holds.
    /// </summary>
    [GuidAttribute("906BE98D-BB5F-42F2-9215-3B2A7EDAB50E")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImportAttribute()]
    public interface IScanDetail {
        
        /// <summary>
        /// Result is passed by value, so it is an input to the call, not an output.
        /// </summary>
        [DispId(1)]
        void GetFirstScanItem([MarshalAs(UnmanagedType.Interface)] ScanItem Item, [ComAliasName("ICServeLib.ScanItemResult")] ScanItemResult Result);

        [DispId(2)]
        void GetNextScanItem([MarshalAs(UnmanagedType.Interface)] ScanItem Item);

        [DispId(3)]
        void CloseFirstNextScanItem();

        /// <summary>
        /// All five values come back through ref parameters; whatever the caller puts in them is
        /// sent as well.
        /// </summary>
        [DispId(4)]
        void GetStats(ref System.DateTime Date, ref ulong TotalFiles, ref ulong TotalSuccess, ref ulong TotalWarnings, ref ulong TotalErrors);

        /// <summary>
        /// False once an iteration has passed the last scan, or when no scan has the description.
        /// </summary>
        [DispId(5)]
        bool Valid { get; }

        [DispId(6)]
        System.DateTime CreationDate { get; }

        /// <summary>
        /// Unique for each scan; GetScanDetailFromDescription finds the scan by it.
        /// </summary>
        [DispId(7)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Declared last, so its vtable slot comes after Description.
        /// </summary>
        [DispId(8)]
        void Delete();
    }

    /// <summary>
    /// Dual interface; keep member order and DispIds unchanged.
    /// </summary>
    [GuidAttribute("C771A45B-091B-4F19-8C62-3F054C8E9237")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImportAttribute()]
    public interface IUser {
        
        /// <summary>
        /// Read and write, marshalled as BSTR in both directions; SerialNumber has the same shape.
        /// </summary>
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(2)]
        string SerialNumber { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Returns nothing; its outcome can only be read afterwards through the properties that
        /// follow.
        /// </summary>
        [DispId(3)]
        void ValidateUser();

        /// <summary>
        /// Set by ValidateUser when the licence server accepts Name and SerialNumber.
        /// </summary>
        [DispId(4)]
        bool IsValid { get; }

        [DispId(5)]
        bool IsTrial { get; }

        [DispId(6)]
        bool IsExpired { get; }
    }
}
