namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("E1B93F1C-104A-4F61-9313-A24B690AC82A")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IStageAxisParams
{
    /// <summary>
    /// Gives the unit for the values returned by GetPositionMinMax, so those values only make sense
    /// together with this type.
    /// </summary>
    [DispId(1)]
    [ComAliasName("IomStageRCW.enMeasurementUnitType")]
    enMeasurementUnitType UnitType
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomStageRCW.enMeasurementUnitType")]
        get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetPositionMinMax(out double pPositionMin, out double pPositionMax);
}
