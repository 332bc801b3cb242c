/*
 * Declares a COM class with events. SetPointAndWait passes a value together with a timeout in
 * milliseconds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("0028B626-2774-4ED8-A236-AA93722408DD")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IFibHVModuleEvents\0\0")]
	public partial class CoFibHVModuleClass : IFibHVModule, CoFibHVModule, IFibHVModuleEvents_Event
	{
		/// <summary>
		/// TimeoutMs is a signed int, so zero or negative values pass through unchanged to the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetPointAndWait([In] double Value, [In] int TimeoutMs);
	}
}
