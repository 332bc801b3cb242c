/*
 * Declares a COM class with events. It hands out engines by name as raw IUnknown objects, reports
 * whether it is valid, and saves either itself or one named engine to a path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("7EE489FC-11A7-4E00-AD6E-786A6F3F777B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IColorSemContextEvents\0\0")]
	public class CoColorSemContextClass : IColorSemContext, CoColorSemContext, IColorSemContextEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object GetEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsValid();

		/// <summary>
		/// promise is passed as a plain IUnknown, so the compiler accepts any object here. No
		/// interface type is enforced on this side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveToDisk([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.IUnknown)] object promise);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveEngineToDisk([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] [MarshalAs(UnmanagedType.BStr)] string engineName);
	}
}
