/*
 * Declares the IMonochromator2 and IMonochromatorAlignments properties of two coclasses as
 * runtime-implemented extern getters. Alignments, ShiftX, ShiftY and Focus return COM interface
 * pointers, marshalled as UnmanagedType.Interface into the co* interface types, so a caller can go
 * from a monochromator to its alignments and on to each offset's values and events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
	public partial class coMonochromatorClass
	{
		/// <summary>
		/// State is a plain enum read and needs no interface marshalling, unlike the getters that
		/// return objects.
		/// </summary>
		extern enMonochromatorState global::IomMonochromatorRCW.IMonochromator2.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern coMonochromatorAlignments global::IomMonochromatorRCW.IMonochromator2.Alignments { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}

	public partial class coMonochromatorAlignmentsClass
	{
		extern coMonochromatorAlignmentShiftOffset global::IomMonochromatorRCW.IMonochromatorAlignments.ShiftX { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern coMonochromatorAlignmentShiftOffset global::IomMonochromatorRCW.IMonochromatorAlignments.ShiftY { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern coMonochromatorAlignmentOffset global::IomMonochromatorRCW.IMonochromatorAlignments.Focus { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}
}
