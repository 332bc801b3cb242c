/*
 * Declares a COM class with events that sets gun states as plain integers. Integer error codes are
 * turned into text by GetErrorText, which returns a BSTR through an out parameter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IFibGunControlEvents\0\0")]
	[Guid("6098F563-C6A5-481D-A56D-13210B175E04")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class CoFibGunControlClass : IFibGunControl, CoFibGunControl, IFibGunControlEvents_Event
	{
		/// <summary>
		/// State is a plain int with no enum on this side, so any int value compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetStateSynchronously([In] int State);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetErrorText([In] int Error, [MarshalAs(UnmanagedType.BStr)] out string psErrorText);
	}
}
