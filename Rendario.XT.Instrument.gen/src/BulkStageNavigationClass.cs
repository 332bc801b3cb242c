/*
 * Declares a COM class for stage navigation, and the runtime dispatches each extern member to the
 * underlying COM object. Events arrive through the IBulkStageNavigationEvents source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("BB2D691E-1290-482A-84ED-C6055848487B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IBulkStageNavigationEvents\0\0")]
	public partial class BulkStageNavigationClass : IBulkStageNavigation, BulkStageNavigation, IBulkStageNavigationEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern LinkingZtoWorkingDistanceState GetLinkingState();

		/// <summary>
		/// forView is the same NavigationViewType argument that GetEucentricDistance and
		/// GoToCoincidencePoint take, so one view value can drive all three calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LinkZToWorkingDistance([In] NavigationViewType forView);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetLinkingAllowed();

		/// <summary>
		/// Takes the conversion parameters by reference and the two sample names as BSTRs.
		/// BulkStageConvertPositionParameters carries these same three values as fields in the same
		/// order: parameters, then fromSample, then ToSample.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Coordinates ConvertPositionToCoordinates([In] ref ConvertPositionParameters @params, [In] [MarshalAs(UnmanagedType.BStr)] string fromSample, [In] [MarshalAs(UnmanagedType.BStr)] string ToSample);

		/// <summary>
		/// Inside this signature the parameter named System shadows the System namespace. It is a
		/// CoordinateSystemType value passed beside onPosition.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetEucentricDistance([In] Coordinates onPosition, [In] CoordinateSystemType System, [In] NavigationViewType forView);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GoToCoincidencePoint([In] double currentWD, [In] NavigationViewType forView);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Unlink();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern StageDescriptionType GetStageDetails();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AcknowledgeTouchAlarm();
	}
}
