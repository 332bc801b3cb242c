/*
 * Adds explicit, extern implementations of members of IEdxDetector2, IDetector2, ISuperXDetector,
 * the limiter and the shutter interfaces to the SuperX detector, the EDX detector and related
 * classes. Each getter or method is an InternalCall, so the runtime routes the call to the COM
 * object and no managed body exists. Because they are explicit, each member is reached only
 * through a reference of its interface type. A caller must therefore cast a SuperXDetectorClass to
 * IDetector2 or IEdxDetector2 to choose which Name it reads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		extern string global::IomAcquisitionEdxRCW.IEdxDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		/// <summary>
		/// The array getters carry no MarshalAs, so default interop array marshalling applies. Bin
		/// counts come back as integers, and dispersions and shaping times as doubles.
		/// </summary>
		extern int[] global::IomAcquisitionEdxRCW.IEdxDetector2.BinCounts { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.Dispersions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.ShapingTimes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class EdxDetector2Class
	{
		extern string global::IomAcquisitionEdxRCW.IEdxDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern int[] global::IomAcquisitionEdxRCW.IEdxDetector2.BinCounts { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.Dispersions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.ShapingTimes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		/// <summary>
		/// Name is implemented a second time here, for the core IDetector2. The two implementations
		/// are separate members, and which one runs depends on the interface type the caller holds.
		/// </summary>
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class EdxDetector2Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}
}
namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		/// <summary>
		/// Shutter and Protector return the combined interfaces SuperXShutter and SuperXProtector,
		/// so one reference gives the caller both the members and the events. Segments returns the
		/// indexable, enumerable segment collection.
		/// </summary>
		extern SuperXShutter global::IomAcquisitionEdxRCW.ISuperXDetector.Shutter { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern ISuperXSegmentCollection global::IomAcquisitionEdxRCW.ISuperXDetector.Segments { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern SuperXProtector global::IomAcquisitionEdxRCW.ISuperXDetector.Protector { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}

	public partial class SuperXGunLensIntensityLimiterClass
	{
		extern bool global::IomAcquisitionEdxRCW.ISuperXGunLensIntensityLimiter.IsEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class SuperXShutterClass
	{
		extern SuperXShutterState global::IomAcquisitionEdxRCW.ISuperXShutter.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		/// <summary>
		/// EnableWhenNeeded and DisableWhenNeeded return nothing here, unlike
		/// IStemDetector.EnableWhenNeeded, which returns the detector so that a setting can follow.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}

	public partial class EdxDetector2Class
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.EnableWhenNeeded();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void global::IomAcquisitionCoreRCW.IDetector2.DisableWhenNeeded();
	}
}
