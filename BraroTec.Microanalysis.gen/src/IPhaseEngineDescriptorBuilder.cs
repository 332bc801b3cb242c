/*
 * Declares a COM interface that builds an IPhaseEngineDescriptor from an IPhaseEngine passed in.
 * Both cross the boundary as COM interface pointers, and the Guid is the IID used to request this
 * interface.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("78C36D79-EF1B-4A35-87A8-6BA96DFDE206")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPhaseEngineDescriptorBuilder
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPhaseEngineDescriptor Build([MarshalAs(UnmanagedType.Interface)][In] IPhaseEngine engine);
	}

}
