/*
 * Declares, on the gun source classes and three co* classes, interface properties whose accessors
 * the runtime supplies: each is extern with MethodImplOptions.InternalCall, so there is no C#
 * body. Every property is an explicit interface implementation, qualified with global::IomGunRCW,
 * so it is read only through the interface, for example ((ISource)source).HighVoltage. The three
 * source classes share the ISource and ISourceAlignments properties, the two field-emission
 * classes add IFieldEmissionSourceAlignments and IFieldEmissionSource ones, and of the shown
 * properties only Feg1SourceClass's IFeg1SourceAlignments.GunlensSetting can be written.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomGunRCW
{
	public partial class Feg1SourceClass
	{
		/// <summary>
		/// InternalCall sits on each accessor because the accessors, not the property, are the
		/// methods the runtime must implement.
		/// </summary>
		extern double global::IomGunRCW.ISource.HighVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enHighVoltageState global::IomGunRCW.ISource.HighVoltageState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.ISource.LastMeasuredHighVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enSourceType global::IomGunRCW.ISource.Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The getter gets a COM SAFEARRAY whose elements are doubles (VT_R8); the return attribute
		/// tells the marshaller that element type so it can turn the array into a managed double[].
		/// </summary>
		extern double[] global::IomGunRCW.ISource.HighVoltageFixedValues { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]  get; }
		extern double[] global::IomGunRCW.ISource.HighVoltageFixedFreeSteps { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]  get; }
		extern double global::IomGunRCW.ISourceAlignments.LastMeasuredEmissionCurrent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomGunRCW.ISourceAlignments.ConditioningIsOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.EmissionCurrent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.ExtractorLimit { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.ExtractorVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enFieldEmissionSourceAlignmentsState global::IomGunRCW.IFieldEmissionSourceAlignments.AlignmentsState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.FilamentLimit { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.ExtractorUserSetting { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSource.RemainingStartTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The only property in this file with a setter, and both accessors are
		/// runtime-implemented; FieldEmissionSourceClass below has the same list without it.
		/// </summary>
		extern double global::IomGunRCW.IFeg1SourceAlignments.GunlensSetting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}

	public partial class FieldEmissionSourceClass
	{
		/// <summary>
		/// The same ISource, ISourceAlignments and field-emission properties as Feg1SourceClass,
		/// with the same marshalling on the two array getters.
		/// </summary>
		extern double global::IomGunRCW.ISource.HighVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enHighVoltageState global::IomGunRCW.ISource.HighVoltageState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.ISource.LastMeasuredHighVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enSourceType global::IomGunRCW.ISource.Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomGunRCW.ISource.HighVoltageFixedValues { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]  get; }
		extern double[] global::IomGunRCW.ISource.HighVoltageFixedFreeSteps { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]  get; }
		extern double global::IomGunRCW.ISourceAlignments.LastMeasuredEmissionCurrent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomGunRCW.ISourceAlignments.ConditioningIsOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.EmissionCurrent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.ExtractorLimit { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.ExtractorVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enFieldEmissionSourceAlignmentsState global::IomGunRCW.IFieldEmissionSourceAlignments.AlignmentsState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.FilamentLimit { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSourceAlignments.ExtractorUserSetting { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.IFieldEmissionSource.RemainingStartTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class ThermionicSourceClass
	{
		/// <summary>
		/// The thermionic source has only the shared ISource and ISourceAlignments properties here;
		/// its IThermionicSource property is declared in the second namespace block.
		/// </summary>
		extern double global::IomGunRCW.ISource.HighVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enHighVoltageState global::IomGunRCW.ISource.HighVoltageState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double global::IomGunRCW.ISource.LastMeasuredHighVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enSourceType global::IomGunRCW.ISource.Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomGunRCW.ISource.HighVoltageFixedValues { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]  get; }
		extern double[] global::IomGunRCW.ISource.HighVoltageFixedFreeSteps { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]  get; }
		extern double global::IomGunRCW.ISourceAlignments.LastMeasuredEmissionCurrent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::IomGunRCW.ISourceAlignments.ConditioningIsOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class coFieldEmissionGunFlashingClass
	{
		/// <summary>
		/// Returns the advised flashing as an enFegFlashingType value, read through
		/// IFieldEmissionGunFlashing.
		/// </summary>
		extern enFegFlashingType global::IomGunRCW.IFieldEmissionGunFlashing.AdvisedFlashing { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class coFieldEmissionGunFocusIndexClass
	{
		extern FegFocusIndex global::IomGunRCW.IFieldEmissionGunFocusIndex.FocusIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class coFieldEmissionGunStateClass
	{
		/// <summary>
		/// Two read-only gun state properties: the remaining ramping time as a double and the state
		/// as an enFieldEmissionGunState.
		/// </summary>
		extern double global::IomGunRCW.IFieldEmissionGunState.RemainingRampingTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enFieldEmissionGunState global::IomGunRCW.IFieldEmissionGunState.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
namespace IomGunRCW
{
	public partial class ThermionicSourceClass
	{
		/// <summary>
		/// A second IomGunRCW namespace block reopens ThermionicSourceClass; partial declarations
		/// merge, so this property joins the ones declared above.
		/// </summary>
		extern bool global::IomGunRCW.IThermionicSource.IsRecoveringFromFlashover { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
