/*
 * Declares the managed side of a COM aperture-mechanism interface: delegate types whose signatures
 * match event callbacks, one COM event interface for heater temperature changes, and enums for
 * mechanism state, type, position, aperture kind and temperature. Across the COM boundary an enum
 * travels as its integer, so both sides agree on the number and not on the member name. Members
 * given explicit numbers continue on from the implicit 0-based ranges, and several names are plain
 * aliases of earlier members.
 */
namespace IomApertureMechanismRCW
{
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM clients see, so they serve
    /// managed subscribers only; the single bool argument is passed in only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IApertureMechanismEvents_RestrictionsChangedEventHandler([System.Runtime.InteropServices.In] bool val);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IApertureMechanismEvents_SelectedApertureChangedEventHandler();

    /// <summary>
    /// ComAliasName records the COM-side type name of the parameter, while the value itself arrives
    /// as its integer code, for example 7 for enApertureMechanismState_Error.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IApertureMechanismEvents_StateChangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("IomApertureMechanismRCW.enApertureMechanismState")] enApertureMechanismState val);

    /// <summary>
    /// The GUID is how COM identifies this interface, so it must stay fixed; InterfaceIsIUnknown
    /// means calls go through the vtable in declaration order rather than through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), System.Runtime.InteropServices.Guid("D271D270-E147-44B6-8CF5-39500560802A")]
    public interface IApertureMechanismHeaterEvents
    {
        /// <summary>
        /// InternalCall marks a method with no managed body: the runtime routes each call to the
        /// underlying COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TemperatureStateChanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("IomApertureMechanismRCW.enApertureMechanismTemperatureState")] enApertureMechanismTemperatureState pVal);
    }

    /// <summary>
    /// Its signature matches TemperatureStateChanged, one enApertureMechanismTemperatureState
    /// passed in, so a handler of this type fits that callback.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IApertureMechanismHeaterEvents_TemperatureStateChangedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("IomApertureMechanismRCW.enApertureMechanismTemperatureState")] enApertureMechanismTemperatureState pVal);

    /// <summary>
    /// Lists the same names in the same order as the first eight members of
    /// enApertureMechanismState, so equal names have equal values, 0 to 7.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomApertureMechanism_0000_0000_0001
    {
        enApertureMechanismState_Disabled,
        enApertureMechanismState_Inserted,
        enApertureMechanismState_Moving,
        enApertureMechanismState_Retracted,
        enApertureMechanismState_Arbitrary,
        enApertureMechanismState_Homing,
        enApertureMechanismState_Aligning,
        enApertureMechanismState_Error
    }

    public enum __MIDL___MIDL_itf_IomApertureMechanism_0000_0000_0002
    {
        enApertureMechanismType_Unknown,
        enApertureMechanismType_Manual,
        enApertureMechanismType_Motorized
    }

    /// <summary>
    /// Same names and order as the first six members of enApertureMechanism, values 0 to 5.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomApertureMechanism_0000_0000_0003
    {
        enApertureMechanism_Unknown,
        enApertureMechanism_C1,
        enApertureMechanism_C2,
        enApertureMechanism_C3,
        enApertureMechanism_OBJ,
        enApertureMechanism_SA
    }

    public enum __MIDL___MIDL_itf_IomApertureMechanism_0000_0000_0004
    {
        enApertureType_Unknown,
        enApertureType_Circular,
        enApertureType_Biprism,
        enApertureType_EnergySlit,
        enApertureType_FaradayCup,
        enApertureType_PhasePlate
    }

    /// <summary>
    /// Matches enApertureMechanismTemperatureState member for member, values 0 to 4.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomApertureMechanism_0001_0067_0001
    {
        enApertureMechanismTemperatureState_Unknown,
        enApertureMechanismTemperatureState_Heating,
        enApertureMechanismTemperatureState_Cooling,
        enApertureMechanismTemperatureState_Heated,
        enApertureMechanismTemperatureState_RoomTemperature
    }
    public enum enApertureMechanism
    {
        enApertureMechanism_Unknown,
        enApertureMechanism_C1,
        enApertureMechanism_C2,
        enApertureMechanism_C3,
        enApertureMechanism_OBJ,
        enApertureMechanism_SA,
        /// <summary>
        /// The names without underscores are aliases: each equals its underscored twin, so
        /// enApertureMechanismC2 and enApertureMechanism_C2 are both 2 and compare equal.
        /// </summary>
        enApertureMechanismC1 = enApertureMechanism_C1,
        enApertureMechanismC2 = enApertureMechanism_C2,
        enApertureMechanismC3 = enApertureMechanism_C3,
        enApertureMechanismOBJ = enApertureMechanism_OBJ,
        enApertureMechanismSA = enApertureMechanism_SA,
        enApertureMechanismUnknown = enApertureMechanism_Unknown
    }

    public enum enApertureMechanismState
    {
        enApertureMechanismState_Disabled,
        enApertureMechanismState_Inserted,
        enApertureMechanismState_Moving,
        enApertureMechanismState_Retracted,
        enApertureMechanismState_Arbitrary,
        enApertureMechanismState_Homing,
        enApertureMechanismState_Aligning,
        enApertureMechanismState_Error,
        /// <summary>
        /// Explicit numbering picks up right after Error (7), so no two members share a value; 8
        /// through 15 follow in order.
        /// </summary>
        enApertureMechanismStateAlignmentPosition = 8,
        enApertureMechanismStateFocusingPosition = 9,
        enApertureMechanismStateInvalid = 10,
        enApertureMechanismStatePSAApertureInserted = 11,
        enApertureMechanismStatePSACondenserLensInserted = 12,
        enApertureMechanismStatePSANoApertureInserted = 13,
        enApertureMechanismStateSetApertureBusy = 14,
        enApertureMechanismStateUnknown = 15
    }

    public enum enApertureMechanismTemperatureState
    {
        enApertureMechanismTemperatureState_Unknown,
        enApertureMechanismTemperatureState_Heating,
        enApertureMechanismTemperatureState_Cooling,
        enApertureMechanismTemperatureState_Heated,
        enApertureMechanismTemperatureState_RoomTemperature
    }

    public enum enApertureMechanismType
    {
        enApertureMechanismType_Unknown,
        enApertureMechanismType_Manual,
        enApertureMechanismType_Motorized,
        /// <summary>
        /// Condenser and Objective take 3 and 4, after Motorized (2);
        /// enApertureMechanismTypeUnknown is 0, the same as enApertureMechanismType_Unknown.
        /// </summary>
        enApertureMechanismTypeCondenser = 3,
        enApertureMechanismTypeObjective = 4,
        enApertureMechanismTypeUnknown = enApertureMechanismType_Unknown
    }

    public enum enApertureType
    {
        enApertureType_Unknown,
        enApertureType_Circular,
        enApertureType_Biprism,
        enApertureType_EnergySlit,
        enApertureType_FaradayCup,
        enApertureType_PhasePlate,
        /// <summary>
        /// Values 6 to 10 start after PhasePlate (5), so any raw value above 5 is one of these
        /// five; enApertureTypeUnknown is an alias for 0.
        /// </summary>
        enApertureTypeCondenser1 = 6,
        enApertureTypeCondenser2 = 7,
        enApertureTypeCondenser3 = 8,
        enApertureTypeObjective = 9,
        enApertureTypeSelectedArea = 10,
        enApertureTypeUnknown = enApertureType_Unknown
    }
}
