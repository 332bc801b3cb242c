/*
 * Declares an imported COM interface for reading and switching the system lookup table and for
 * asking the COM object to recompute it. Calls go through the runtime to the COM class registered
 * under this GUID, so nothing here runs in managed code.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Contains functionality to control the automatic look up table
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("94B833FF-5713-424D-A43B-810275BE0191")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4160)))]
public interface IAutoLUT
{

    /// <summary>
    /// The value is an int, not a bool, so callers pass and read a raw integer. The getter and the
    /// setter share DispId 1, which makes them one COM property.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    int SystemLutEnabled
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set;
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so any result has to be read back through the COM
    /// object afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void RecalculateSystemLut();
}
