/*
 * Adds explicit, runtime-implemented members to several COM class wrappers: properties of
 * INormalization, IColumn2_5, IColumn2_7 and IBeamStopper. Each accessor is extern with
 * InternalCall, so the runtime forwards the call to the native object, and a failure reported
 * there surfaces as an exception at the call site. Because the members are explicit
 * implementations, code must cast the class to the interface to reach them. Column2_5Class,
 * Column2_6Class and Column2_7Class repeat the same IColumn2_5 members, and Column2_7Class adds
 * one IColumn2_7 member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	public partial class CoNormalizationClass
	{
		/// <summary>
		/// Get and set are separate calls into the native object and no value is stored on the
		/// managed side, so each read asks the native object afresh.
		/// </summary>
		extern bool global::IomOpticsRCW.INormalization.AutoNormalizeEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}

	public partial class Column2_5Class
	{
		/// <summary>
		/// Normalization and BeamStopper come back as plain objects marshalled from IUnknown.
		/// Callers cast them to the interface they need, and a cast to one the object lacks throws
		/// InvalidCastException.
		/// </summary>
		extern object global::IomOpticsRCW.IColumn2_5.Normalization { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern object global::IomOpticsRCW.IColumn2_5.BeamStopper { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern bool global::IomOpticsRCW.IColumn2_5.ShutterOverrideOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// Only a getter is declared, so assigning this property through IColumn2_5 does not
		/// compile.
		/// </summary>
		extern bool global::IomOpticsRCW.IColumn2_5.ZoomModeAvailable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enStemFocusStrategy global::IomOpticsRCW.IColumn2_5.StemFocusStrategy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}

	public partial class Column2_6Class
	{
		/// <summary>
		/// Column2_6Class repeats the IColumn2_5 members, so code written against IColumn2_5 can
		/// use Column2_5Class, Column2_6Class and Column2_7Class alike.
		/// </summary>
		extern object global::IomOpticsRCW.IColumn2_5.Normalization { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern object global::IomOpticsRCW.IColumn2_5.BeamStopper { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern bool global::IomOpticsRCW.IColumn2_5.ShutterOverrideOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		extern bool global::IomOpticsRCW.IColumn2_5.ZoomModeAvailable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enStemFocusStrategy global::IomOpticsRCW.IColumn2_5.StemFocusStrategy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}

	public partial class Column2_7Class
	{
		extern object global::IomOpticsRCW.IColumn2_5.Normalization { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern object global::IomOpticsRCW.IColumn2_5.BeamStopper { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
		extern bool global::IomOpticsRCW.IColumn2_5.ShutterOverrideOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		extern bool global::IomOpticsRCW.IColumn2_5.ZoomModeAvailable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enStemFocusStrategy global::IomOpticsRCW.IColumn2_5.StemFocusStrategy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// Only Column2_7Class has this member; like Normalization, it returns an untyped object
		/// that the caller must cast.
		/// </summary>
		extern object global::IomOpticsRCW.IColumn2_7.PrespecimenBlanker { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]  get; }
	}
}
namespace IomOpticsRCW
{
	public partial class CoBeamStopperClass
	{
		/// <summary>
		/// Both beam stopper properties are read-only; to follow changes, clients subscribe to
		/// StateChanged and IsAvailableChanged on CoBeamStopperClass.
		/// </summary>
		extern enBeamStopperState global::IomOpticsRCW.IBeamStopper.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomOpticsRCW.IBeamStopper.IsAvailable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
