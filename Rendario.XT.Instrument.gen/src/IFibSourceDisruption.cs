/*
 * Reads disruption records from a COM object, returning every result through out parameters. One
 * call takes an enFibSourceDisruptionType and reports a timestamp string, a time-since value and a
 * count. The other reports which type occurred most recently and the time since it.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("D5C72D85-F3D5-44E2-BBEA-B9A1A9590A55")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibSourceDisruption
{
    /// <summary>
    /// The COM object writes each out value when the call succeeds; the timestamp crosses as a BSTR
    /// and becomes a managed string.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetDisruptionEventData([global::System.Runtime.InteropServices.InAttribute()] enFibSourceDisruptionType Type, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OutAttribute()] out string TimeStampOfLast_TypeOfEvent, [global::System.Runtime.InteropServices.OutAttribute()] out int TimeSinceLast_TypeOfEvent, [global::System.Runtime.InteropServices.OutAttribute()] out int Count);

    /// <summary>
    /// DispIds 0x60020000 and 0x60020001 are consecutive, matching the declaration order of the two
    /// methods.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetMostRecentDisruptionEventData([global::System.Runtime.InteropServices.OutAttribute()] out enFibSourceDisruptionType typeOut, [global::System.Runtime.InteropServices.OutAttribute()] out int nTimeSinceMostRecentEvent);
}
