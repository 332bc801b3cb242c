/*
 * Declares a COM factory that builds an IPeriodicTable from a last element, low and high energies,
 * a beam voltage and an overvoltage. The energies and the voltage are unsigned, so negatives
 * cannot be passed.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("12E562DC-F023-4508-988D-C5F9B366991E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPeriodicTableFactory
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPeriodicTable Create([In] byte LastElement, [In] uint LowEnergy, [In] uint HighEnergy, [In] uint BeamVoltage, [In] double OverVoltage);
	}

}
