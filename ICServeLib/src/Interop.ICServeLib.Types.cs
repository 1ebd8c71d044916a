namespace ICServeLib
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	/// <summary>
	/// Coclass interface ICEngine: "new ICEngine()" creates an ICEngineClass.
	/// </summary>
	[ComImport()]
	[Guid("CD1A0306-5DA5-4657-A2F6-A213BDDB4722")]
	[CoClass(typeof(ICEngineClass))]
	public interface ICEngine : IICEngine, _IICEngineEvents_Event
	{
	}

	/// <summary>
	/// As with ICEngine, CoClass makes "new Job()" create a JobClass, and the interface shares its
	/// GUID with IJob.
	/// </summary>
	[ComImport()]
	[Guid("ECE6BB49-FE92-487C-AE19-65181AB791FB")]
	[CoClass(typeof(JobClass))]
	public interface Job : IJob, _IJobEvents_Event
	{
	}

	[ComImport()]
	[Guid("C771A45B-091B-4F19-8C62-3F054C8E9237")]
	[CoClass(typeof(UserClass))]
	public interface User : IUser, _IUserEvents_Event
	{
	}

	/// <summary>
	/// ScanDetail carries no event interface, so no event provider is involved for it.
	/// </summary>
	[ComImport()]
	[Guid("906BE98D-BB5F-42F2-9215-3B2A7EDAB50E")]
	[CoClass(typeof(ScanDetailClass))]
	public interface ScanDetail : IScanDetail
	{
	}

	[ComImport()]
	[Guid("B5D6CF32-59BE-4A6F-86DC-70220D8392F9")]
	[CoClass(typeof(EventLoggerClass))]
	public interface EventLogger : IEventLogger, _IEventLoggerEvents_Event
	{
	}

	/// <summary>
	/// Same GUID as ISearchObject: the coclass interface and its default interface name one COM
	/// interface.
	/// </summary>
	[ComImport()]
	[Guid("F8D07762-645F-4FC3-A5E6-F67FCECB330A")]
	[CoClass(typeof(SearchObjectClass))]
	public interface SearchObject : ISearchObject
	{
	}

	[ComImport()]
	[Guid("ECD893A2-6B6A-4C1C-B9D6-3E1BDB4A0C5B")]
	[CoClass(typeof(ScanItemClass))]
	public interface ScanItem : IScanItem
	{
	}

	/// <summary>
	/// One entry of the service's event log, filled by IEventLogger.GetEventDetailAtIndex.
	/// </summary>
	[ComImport()]
	[Guid("BFFB9622-A696-44C8-ACA9-02FF29FF0705")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface EventDetail
	{
	}

	/// <summary>
	/// One result of a job search, filled by IJob.GetNextSearchObject or by the engine's
	/// ReadHashFromFileAttributes and CalculateHashFromFile. IsValid is false past the last result
	/// or when no stamp was found. The members avoid DateTime: HashTime is a FILETIME (local time
	/// through DateTime.FromFileTime).
	/// </summary>
	[ComImport()]
	[Guid("F8D07762-645F-4FC3-A5E6-F67FCECB330A")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface ISearchObject
	{
		[DispId(1)]
		bool IsValid { get; }

		[DispId(2)]
		string Filename { [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(3)]
		string Hash { [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(4)]
		long HashTime { get; }

		[DispId(5)]
		long Filesize { get; }
	}

	/// <summary>
	/// One file of an integrity scan, filled by IScanDetail.GetFirstScanItem and GetNextScanItem.
	/// </summary>
	[ComImport()]
	[Guid("ECD893A2-6B6A-4C1C-B9D6-3E1BDB4A0C5B")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IScanItem
	{
		[DispId(1)]
		bool Valid { get; }

		[DispId(2)]
		string Filename { [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(3)]
		ScanItemStatus Status { get; }
	}

	/// <summary>
	/// A ComImport class with extern members: the runtime creates the object through COM from the
	/// class GUID and forwards each member to it.
	/// </summary>
	[ComImport()]
	[Guid("EEA41022-A0A2-4185-A7BF-C04ECE6F2466")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SearchObjectClass : ISearchObject, SearchObject
	{
		/// <summary>
		/// The DispIds here must match those on ISearchObject.
		/// </summary>
		[DispId(1)]
		public virtual extern bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(2)]
		public virtual extern string Filename
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(3)]
		public virtual extern string Hash
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(4)]
		public virtual extern long HashTime
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(5)]
		public virtual extern long Filesize
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}
	}

	[ComImport()]
	[Guid("7689637B-42BD-474B-8AF5-93F2E1D33AEF")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ScanItemClass : IScanItem, ScanItem
	{
		[DispId(1)]
		public virtual extern bool Valid
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		[DispId(2)]
		public virtual extern string Filename
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get;
		}

		[DispId(3)]
		public virtual extern ScanItemStatus Status
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}
	}

	/// <summary>
	/// Outgoing event interfaces; the job, user and event logger raise no events the caller handles.
	/// </summary>
	[ComImport()]
	[Guid("EB431349-AD79-4C42-92CA-95B375A7EE02")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IJobEvents
	{
	}

	[ComImport()]
	[Guid("B741C87C-EC30-477F-B60B-8B6678FD76F2")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IUserEvents
	{
	}

	[ComImport()]
	[Guid("8B719D26-5903-49CC-8504-4E3528925592")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IEventLoggerEvents
	{
	}

	/// <summary>
	/// ComEventInterface pairs the source interface with the provider type. The runtime hands event
	/// add and remove on the COM wrapper to that provider.
	/// </summary>
	[ComEventInterface(typeof(_IJobEvents), typeof(_IJobEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IJobEvents_Event
	{
	}

	[ComEventInterface(typeof(_IUserEvents), typeof(_IUserEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IUserEvents_Event
	{
	}

	[ComEventInterface(typeof(_IEventLoggerEvents), typeof(_IEventLoggerEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IEventLoggerEvents_Event
	{
	}

	[ComEventInterface(typeof(_IICEngineEvents), typeof(_IICEngineEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IICEngineEvents_Event
	{
		/// <summary>
		/// Each added handler gets its own sink on the engine's connection point and stays advised
		/// until it is removed or the provider is disposed.
		/// </summary>
		event _IICEngineEvents_JobCompleteEventHandler JobComplete;
	}

	/// <summary>
	/// What each event provider's ReleaseEventSinks does: unadvise every sink helper still
	/// connected, then release the connection point, so the next add starts over with Init.
	/// </summary>
	internal static class EventSinks
	{
		internal static void Release(object provider, ref IConnectionPoint connectionPoint, ref ArrayList sinkHelpers, Func<object, int> cookieOf)
		{
			// The lock object is the provider itself, the same one its event accessors lock, so
			// add, remove and release are serialized.
			lock (provider)
			{
				// Null means nothing was ever advised or it was already released, so a second call
				// returns here.
				if (connectionPoint == null)
					return;
				foreach (object helper in sinkHelpers)
				{
					// If an Unadvise throws, the loop stops there and the connection point is
					// neither released nor nulled.
					connectionPoint.Unadvise(cookieOf(helper));
				}
				Marshal.ReleaseComObject(connectionPoint);
				// Both parameters are ref, so these assignments clear the provider's own fields
				// and the next add runs Init again.
				connectionPoint = null;
				sinkHelpers = null;
			}
		}
	}
}
