/*
 * Offers two dual-interface calls. One takes an enCallType and returns a bool through bHeat, and
 * the other returns a double through TimeRemainingSeconds.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("294F7955-3482-43A9-B5A7-DFEA4ECF5693")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibSourceHeat
{
    /// <summary>
    /// The out parameter comes before the in parameter, and that order must match the COM
    /// signature, so keep it even though it differs from the usual in-then-out layout.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void HeatSourceIfNeeded([global::System.Runtime.InteropServices.OutAttribute()] out bool bHeat, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType eCallType);

    [global::System.Runtime.InteropServices.DispIdAttribute(2)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void TimeRemainingBeforeHeat([global::System.Runtime.InteropServices.OutAttribute()] out double TimeRemainingSeconds);
}
