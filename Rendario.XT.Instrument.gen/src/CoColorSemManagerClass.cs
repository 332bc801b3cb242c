/*
 * Declares a COM class with events that manages engines. GetAvailableEngines returns
 * ColorSemEngineInfo structs, GetActiveEngines returns only names, and engines are activated or
 * deactivated by name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("4731AD5C-1C72-45FE-99A4-C920EE247B29")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IColorSemManagerEvents\0\0")]
	public partial class CoColorSemManagerClass : IColorSemManager, CoColorSemManager, IColorSemManagerEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CoColorSemContext GetActiveContext();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ColorSemEngineInfo[] GetAvailableEngines();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string[] GetActiveEngines();

		/// <summary>
		/// request travels as raw IUnknown, so its type is not checked on this side.
		/// DeactivateEngine needs only the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ActivateEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.IUnknown)] object request);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeactivateEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
