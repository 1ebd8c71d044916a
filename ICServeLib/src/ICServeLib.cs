/*
 * Declares managed COM interop wrappers so C# code can create three COM classes and call their
 * members, along with the enums those members pass. Each wrapper class carries ComImport and a
 * Guid, so constructing it asks COM to create the object with that CLSID. Every member is extern
 * with a runtime-supplied body that forwards the call to the COM object. Strings cross as BSTRs,
 * DateTime as COM DATE values, and enums as their integer values, so these declarations must keep
 * matching the server's signatures exactly. Some members come in groups the caller drives in
 * order: open, step and close for searches, and first, next and close for scan details and items.
 */
namespace ICServeLib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Class JobClass 
	/// </summary>
	[ComImport()]
	[ComSourceInterfaces("ICServeLib._IJobEvents\0\0")]
	[Guid("DDA5254A-EC20-4DFC-BF6F-3CC496D94E27")]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class JobClass : IJob, Job, _IJobEvents_Event
	{
		
		/// <summary>
		/// ClassInterfaceType.None means no class interface is generated, so each call goes through
		/// the COM interface the member implements. Each DispId must equal the dispatch id the
		/// server uses for that member, because late-bound IDispatch callers select members by that
		/// number. The marshaller converts both bool arguments to VARIANT_BOOL, where true is -1.
		/// It copies Folder into a temporary BSTR that it frees after the call.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AddFolder(
			[In()] bool IncludeSubFolders, 
			[In()] bool WatchForFileChanges, 
			[In(), MarshalAs(UnmanagedType.BStr)] string Folder);
		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RemoveFolder(
			[In(), MarshalAs(UnmanagedType.BStr)] string Folder);
		
		/// <summary>
		/// FolderCount is unsigned and get_FolderAtIndex takes a uint index, so a negative index
		/// cannot be expressed on the managed side.
		/// </summary>
		[DispId(3)]
		public virtual extern uint FolderCount
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		/// <summary>
		/// C# has no named indexed properties, so this COM property accessor appears as a method,
		/// and SpecialName marks it as an accessor. The returned BSTR is converted to a managed
		/// string and then freed by the marshaller.
		/// </summary>
		[DispId(4)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_FolderAtIndex([In()] uint Index);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AddFileType(
			[In(), MarshalAs(UnmanagedType.BStr)] string FileType);
		
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RemoveFileType(
			[In(), MarshalAs(UnmanagedType.BStr)] string FileType);
		
		[DispId(8)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_FileTypeAtIndex(
			[In()] uint Index);
		
		/// <summary>
		/// The setter and the getter are separate COM calls, so a value written here is visible
		/// only after the server stores it.
		/// </summary>
		[DispId(9)]
		public virtual extern bool UserPaused
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
		}

		/// <summary>
		/// The enum crosses as its underlying integer. Any value the caller supplies must be one
		/// the server recognises.
		/// </summary>
		[DispId(10)]
		public virtual extern FileMonitorType FileMonitoringType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
		}

		/// <summary>
		/// Returns a 64-bit value of the same type as the SearchHandle parameter that
		/// GetNextSearchObject and CloseSearch take. Those calls come after this one, and
		/// CloseSearch ends the sequence.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern long OpenSearch(
			[In()] [ComAliasName("ICServeLib.JobSearchType")] JobSearchType SearchType, 
			[In(), MarshalAs(UnmanagedType.BStr)] string Param);
		
		/// <summary>
		/// SearchObject is passed without ref, so the callee cannot replace the caller's reference.
		/// Any result can reach the caller only through calls the server makes on the object passed
		/// in.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetNextSearchObject(
			[In()] long SearchHandle, 
			[MarshalAs(UnmanagedType.Interface)] SearchObject SearchObject);
		
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CloseSearch(
			[In()] long SearchHandle);
		
		/// <summary>
		/// DateTime is marshalled as a COM DATE, a double counting days from 30 December 1899, so
		/// sub-millisecond precision can be lost on the round trip.
		/// </summary>
		[DispId(14)]
		public virtual extern System.DateTime StartHour
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
		}

		[DispId(15)]
		public virtual extern string LastFile
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(16)]
		public virtual extern System.DateTime LastDate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		/// <summary>
		/// The file counters are unsigned 64-bit, while TotalBytesProcessed is a signed long.
		/// Callers that compare or combine them must convert explicitly.
		/// </summary>
		[DispId(17)]
		public virtual extern ulong TotalFilesProcessed
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(18)]
		public virtual extern long TotalBytesProcessed
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(19)]
		public virtual extern ulong TotalFilesQueued
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(20)]
		public virtual extern uint QueuedFolderCount
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(21)]
		public virtual extern ThreadPriority ThreadPriority
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
		}

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RemoveQueuedFile(
			[In(), MarshalAs(UnmanagedType.BStr)] string Filename);
		
		/// <summary>
		/// The parameter order here is the reverse of AddFolder, with Folder first and the bool
		/// second, so swapping calls between the two needs care.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AddIntegrityScan(
			[In(), MarshalAs(UnmanagedType.BStr)] string Folder, 
			[In()] bool IncludeSubFolders);
		
		[DispId(24)]
		public virtual extern uint PendingIntegrityScans
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		/// <summary>
		/// GetFirstScanDetail, GetNextScanDetail and CloseFirstNextScanDetail all receive the same
		/// caller-supplied ScanDetail. The expected order is first, then next repeatedly, then
		/// close, so the close call releases whatever state the iteration holds.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetFirstScanDetail(
			[MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);
		
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetNextScanDetail(
			[MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);
		
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CloseFirstNextScanDetail(
			[MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);
		
		/// <summary>
		/// Like the iteration calls, this takes an existing ScanDetail instance rather than
		/// returning one.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetScanDetailFromDescription(
			[In(), MarshalAs(UnmanagedType.BStr)] string Description, 
			[MarshalAs(UnmanagedType.Interface)] ScanDetail Scan);
		
		[DispId(29)]
		public virtual extern System.DateTime LastScanDate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(30)]
		public virtual extern uint TotalIntegrityScans
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		/// <summary>
		/// The value is unsigned, so zero is the smallest value that can be set.
		/// </summary>
		[DispId(31)]
		public virtual extern uint SleepAfterFile
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set;
		}

		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void StartManualFolderWatch();
		
		/// <summary>
		/// Exclude types use an int count and an int index, unlike the unsigned count and index
		/// used for folders.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AddExcludeType(
			[In(), MarshalAs(UnmanagedType.BStr)] string Exclude);
		
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RemoveExcludeType(
			[In(), MarshalAs(UnmanagedType.BStr)] string Exclude);
		
		[DispId(40)]
		public virtual extern int ExcludeTypeCount
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		/// <summary>
		/// The index is a signed int paired with ExcludeTypeCount. Valid indexes presumably run
		/// from 0 to count minus 1.
		/// </summary>
		[DispId(41)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_ExcludeTypeAtIndex(
			[In()] int Index);
	}
	
	/// <summary>
	/// Class ScanDetailClass 
	/// </summary>
	[ComImport()]
	[Guid("FD917951-1151-4D1A-AE5F-0FF4788CF299")]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class ScanDetailClass : IScanDetail, ScanDetail
	{
		
		/// <summary>
		/// Result is passed by value as an integer filter, taken from ScanItemResult where SIR_All
		/// is 0. It applies only to the first call. GetNextScanItem has no filter parameter, and
		/// CloseFirstNextScanItem takes no argument.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetFirstScanItem(
			[MarshalAs(UnmanagedType.Interface)] ScanItem Item, 
			[ComAliasName("ICServeLib.ScanItemResult")] ScanItemResult Result);
		
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetNextScanItem(
			[MarshalAs(UnmanagedType.Interface)] ScanItem Item);
		
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CloseFirstNextScanItem();
		
		/// <summary>
		/// All five parameters are ref, so C# requires the caller to initialise them before the
		/// call. The values the server writes back replace the caller's variables. Date crosses as
		/// a COM DATE.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetStats(
			ref System.DateTime Date, 
			ref ulong TotalFiles, 
			ref ulong TotalSuccess, 
			ref ulong TotalWarnings, 
			ref ulong TotalErrors);
		
		/// <summary>
		/// Valid, CreationDate and Description are read-only, with no setter declared. Delete is
		/// the only member here that changes the record.
		/// </summary>
		[DispId(5)]
		public virtual extern bool Valid
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(6)]
		public virtual extern System.DateTime CreationDate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(7)]
		public virtual extern string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Delete();
	}
	
	/// <summary>
	/// Interface _IICEngineEvents 
	/// </summary>
	[ComImport()]
	[Guid("F149FB9F-18FB-4836-BE3E-A03DBCBF4591")]
	[InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface _IICEngineEvents
	{
		
		/// <summary>
		/// Declared as a pure dispinterface, so the server raises JobComplete on a sink by calling
		/// IDispatch::Invoke with dispatch id 1. A managed sink must keep that id for the event to
		/// arrive.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void JobComplete();
	}
	
	/// <summary>
	/// Delegate _IICEngineEvents_JobCompleteEventHandler 
	/// </summary>
	[ComVisible(false)]
	public delegate void _IICEngineEvents_JobCompleteEventHandler();
	
	/// <summary>
	/// Class UserClass 
	/// </summary>
	[ComImport()]
	[ComSourceInterfaces("ICServeLib._IUserEvents\0\0")]
	[Guid("B63AD383-0015-449B-88E8-634295CF60EF")]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class UserClass : IUser, User, _IUserEvents_Event
	{
		
		/// <summary>
		/// Name and SerialNumber are both read-write BSTR properties. The setter's param attribute
		/// makes the marshaller send the assigned string as a BSTR.
		/// </summary>
		[DispId(1)]
		public virtual extern string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] set;
		}

		[DispId(2)]
		public virtual extern string SerialNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr)] set;
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so any result of validation can only be read
		/// afterwards through IsValid, IsTrial and IsExpired.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ValidateUser();

		[DispId(4)]
		public virtual extern bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(5)]
		public virtual extern bool IsTrial
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(6)]
		public virtual extern bool IsExpired
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}
	}
	
	/// <summary>
	/// Enumerator _FileMonitorType 
	/// </summary>
	public enum _FileMonitorType
	{
		
		/// <summary>
		/// The values run from 0 to 3 and cross COM as plain integers, so renumbering a member
		/// changes what the server receives.
		/// </summary>
		FMT_RealTime = 0,
		
		FMT_Manually = 1,
		
		FMT_Daily = 2,
		
		FMT_Weekly = 3,
	}
	
	/// <summary>
	/// Enumerator JobSearchType 
	/// </summary>
	[Guid("04232AD9-9A49-4166-B9EF-7898CB9AE178")]
	public enum JobSearchType
	{
		
		/// <summary>
		/// This enum and _JobSearchType carry identical names and values. A cast between them keeps
		/// the meaning only while the two stay in step.
		/// </summary>
		JS_None = 0,
		
		JS_By_Date = 1,
		
		JS_By_Name = 2,
		
		JS_Folders_Within_Folder = 3,
		
		JS_Files_Within_Folder = 4,
		
		JS_Queued_By_Date = 5,
	}
	
	/// <summary>
	/// Enumerator _JobSearchType 
	/// </summary>
	public enum _JobSearchType
	{
		
		JS_None = 0,
		
		JS_By_Date = 1,
		
		JS_By_Name = 2,
		
		JS_Folders_Within_Folder = 3,
		
		JS_Files_Within_Folder = 4,
		
		JS_Queued_By_Date = 5,
	}
	
	/// <summary>
	/// Enumerator ScanItemResult 
	/// </summary>
	[Guid("4F4C4BC9-980D-49FD-930D-9D9343DA9300")]
	public enum ScanItemResult
	{
		
		/// <summary>
		/// SIR_All is 0, so a default-initialised ScanItemResult passed to GetFirstScanItem selects
		/// it.
		/// </summary>
		SIR_All = 0,
		
		SIR_Pass = 1,
		
		SIR_Fail = 2,
		
		SIR_Warning = 3,
	}
	
	/// <summary>
	/// Enumerator _ScanItemResult 
	/// </summary>
	public enum _ScanItemResult
	{
		
		SIR_All = 0,
		
		SIR_Pass = 1,
		
		SIR_Fail = 2,
		
		SIR_Warning = 3,
	}
	
	/// <summary>
	/// Enumerator ScanItemStatus 
	/// </summary>
	[Guid("EF189B6F-48E3-4102-9C6D-F94FC02F189A")]
	public enum ScanItemStatus
	{
		
		/// <summary>
		/// Zero is SIS_None, so an uninitialised ScanItemStatus variable reads as SIS_None rather
		/// than as any success or failure value.
		/// </summary>
		SIS_None = 0,
		
		SIS_Success = 1,
		
		SIS_Fail = 2,
		
		SIS_Missing_Source_File = 3,
		
		SIS_No_Hash_Data = 4,
	}
	
	/// <summary>
	/// Enumerator _ScanItemStatus 
	/// </summary>
	public enum _ScanItemStatus
	{
		
		SIS_None = 0,
		
		SIS_Success = 1,
		
		SIS_Fail = 2,
		
		SIS_Missing_Source_File = 3,
		
		SIS_No_Hash_Data = 4,
	}
	
	/// <summary>
	/// Enumerator ThreadPriority 
	/// </summary>
	[Guid("C3BA94B9-FAAD-4345-A722-AE00C6074EF6")]
	public enum ThreadPriority
	{
		
		/// <summary>
		/// The values run from 0 to 3 and are unrelated to System.Threading.ThreadPriority. Inside
		/// this namespace the simple name ThreadPriority resolves to this enum.
		/// </summary>
		TP_Lowest = 0,
		
		TP_Below_Normal = 1,
		
		TP_Normal = 2,
		
		TP_Above_Normal = 3,
	}
	
	/// <summary>
	/// Enumerator _ThreadPriority 
	/// </summary>
	public enum _ThreadPriority
	{
		
		/// <summary>
		/// This enum mirrors ThreadPriority value for value, so conversions between them are plain
		/// integer casts.
		/// </summary>
		TP_Lowest = 0,
		
		TP_Below_Normal = 1,
		
		TP_Normal = 2,
		
		TP_Above_Normal = 3,
	}
}
