/*
 * Declares a COM class with events that attaches engines by BSTR name and reports the attached
 * engine as a single name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("C8ED691F-1964-4627-A9D8-45B22A9E2A70")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents\0\0")]
	public partial class CoColorSemEngineSelectorClass : IColorSemEngineSelector, CoColorSemEngineSelector, IColorSemEngineSelectorEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAttachedEngine();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AttachEngine([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// Takes no name, unlike AttachEngine. IsEngineAttached reports the resulting state as a
		/// bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DetachEngine();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEngineAttached();
	}
}
