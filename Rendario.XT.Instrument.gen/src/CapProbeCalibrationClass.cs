/*
 * Declares a COM class that holds a table of tilt angle and sensitivity pairs, plus trained values
 * per tilt angle. Every method returns void and hands its results back through out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("A92D4C4A-7D21-40B0-A6A1-BB83A00A5811")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CapProbeCalibrationClass : ICapProbeCalibration, CapProbeCalibration
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void AddCalibration([In] double tiltAngle, [In] double sensitivity);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void GetCalibrationCount(out int Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void GetCalibration([In] int valueID, out double tiltAngle, out double sensitivity);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void DeleteCalibration([In] int valueID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void DeleteAllCalibrations();

		/// <summary>
		/// Looks up by tilt angle rather than by valueID, and returns the sensitivity together with
		/// the IsCalibrated flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void IsCalibrated([In] double tiltAngle, out bool IsCalibrated, out double sensitivity);

		/// <summary>
		/// nSamples sets how many readings feed the four out statistics: mean, sigma, max and min.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void GetValueWithStatistics([In] int nSamples, out double meanVal, out double sigmaVal, out double maxVal, out double minVal);

		/// <summary>
		/// Carries the same five values, in the same order and with the same types, as
		/// UpdateTrainedValue. Values read here can therefore be written back after only some of
		/// them are changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void IsTrained([In] double tiltAngle, out bool IsTrained, out double trainedValue, out bool isWDAvailable, out double wd);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void UpdateTrainedValue([In] double tiltAngle, [In] bool IsTrained, [In] double trainedValue, [In] bool isWDAvailable, [In] double wd);
	}
}
