/*
 * Declares a COM class that implements ICDEM together with the generic IDetector and its events.
 * Three settings each come in a pair: a live ControlItemFloat and a default double.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("E7C4CACF-05CC-49D7-A6BE-5F37A516C046")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
	public partial class CDEMClass : ICDEM, CDEM, IDetectorEvents_Event, IDetector
	{
		/// <summary>
		/// Returns the control item through an out parameter marshaled as a COM interface, not as a
		/// return value. DispIds 20 to 25 must stay as declared so that dispatch reaches the right
		/// member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern void GridVoltage([MarshalAs(UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Grid);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void BiasVoltage([MarshalAs(UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat Bias);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern void ElectronicGain([MarshalAs(UnmanagedType.Interface)] out Rendario.XT.Common.gen.ControlItemFloat ElectronicGain);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void DefaultGridVoltage(out double DefaultGridVoltage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern void DefaultBiasVoltage(out double DefaultBiasVoltage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern void DefaultElectronicGain(out double DefaultElectronicGain);
	}
}
