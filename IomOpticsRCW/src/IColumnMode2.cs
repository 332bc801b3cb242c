/*
 * Declares a COM mode object with twelve read-write enum properties covering the operating,
 * dark-field, objective, projector, probe, EFTEM, illumination, monochromator, zoom and holography
 * settings. Callers can obtain one from a column's GetMode, change its properties and hand it to
 * SetMode. Every property read or write is a separate COM call, so reading several settings makes
 * several round trips.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

/// <summary>
/// Each property contributes a getter slot and then a setter slot after IUnknown's three.
/// ColumnOperatingMode therefore uses slots 3 and 4, and HolographyMode uses slots 25 and 26.
/// Inserting or reordering properties would misroute every later call.
/// </summary>
[ComImport]
[Guid("A2A29CD4-A187-4499-A988-97936077715E")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumnMode2
{
    /// <summary>
    /// DispIds rise by two per property, from 1610678272 here to 1610678294 on HolographyMode.
    /// Calls through this IUnknown-based interface go by vtable slot, not by these ids.
    /// </summary>
    [DispId(1610678272)]
    [ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
    enColumnOperatingMode ColumnOperatingMode
    {
        // ComAliasName only records the type-library alias of the enum. The value still marshals
        // as the enum's underlying integer.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
        get;
        // The setter's value is an in-only argument, so nothing is marshaled back to the caller
        // after the call.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
        set;
    }

    [DispId(1610678274)]
    [ComAliasName("IomOpticsRCW.enDarkFieldMode")]
    enDarkFieldMode DarkFieldMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enDarkFieldMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enDarkFieldMode")]
        set;
    }

    [DispId(1610678276)]
    [ComAliasName("IomOpticsRCW.enObjectiveMode")]
    enObjectiveMode ObjectiveMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enObjectiveMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enObjectiveMode")]
        set;
    }

    [DispId(1610678278)]
    [ComAliasName("IomOpticsRCW.enProjectorMode")]
    enProjectorMode ProjectorMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enProjectorMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enProjectorMode")]
        set;
    }

    [DispId(1610678280)]
    [ComAliasName("IomOpticsRCW.enProbeMode")]
    enProbeMode ProbeMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enProbeMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enProbeMode")]
        set;
    }

    [DispId(1610678282)]
    [ComAliasName("IomOpticsRCW.enEftemMode")]
    enEftemMode EftemMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enEftemMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enEftemMode")]
        set;
    }

    /// <summary>
    /// IlluminationMode is the seventh property, so its getter is at vtable slot 15 and its setter
    /// at slot 16.
    /// </summary>
    [DispId(1610678284)]
    [ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
    enIlluminationMode_e IlluminationMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
        set;
    }

    [DispId(1610678286)]
    [ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
    enIlluminationProbeSubMode IlluminationProbeSubMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
        set;
    }

    [DispId(1610678288)]
    [ComAliasName("IomOpticsRCW.enMonochromatorMode")]
    enMonochromatorMode MonochromatorMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enMonochromatorMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enMonochromatorMode")]
        set;
    }

    /// <summary>
    /// IlluminationFreeSubMode is the tenth property and maps to slots 21 and 22. Moving it above
    /// IlluminationProbeSubMode would swap which native accessors these calls reach.
    /// </summary>
    [DispId(1610678290)]
    [ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
    enIlluminationFreeSubMode IlluminationFreeSubMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
        set;
    }

    [DispId(1610678292)]
    [ComAliasName("IomOpticsRCW.enZoomMode")]
    enZoomMode ZoomMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enZoomMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enZoomMode")]
        set;
    }

    /// <summary>
    /// As the final property, its setter at slot 26 ends the vtable. Anything declared after it
    /// would start at slot 27.
    /// </summary>
    [DispId(1610678294)]
    [ComAliasName("IomOpticsRCW.enHolographyMode")]
    enHolographyMode HolographyMode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enHolographyMode")]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: ComAliasName("IomOpticsRCW.enHolographyMode")]
        set;
    }
}
