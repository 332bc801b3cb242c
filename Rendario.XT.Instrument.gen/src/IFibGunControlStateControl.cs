/*
 * Lets a caller request a target enFibGunControlState on the COM object, optionally passing an
 * enCallType.
 */
namespace Rendario.XT.Instrument.gen;

[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
[global::System.Runtime.InteropServices.Guid("30273279-1DB4-4AFB-8DEE-E13CD42F4A98")]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFibGunControlStateControl
{
    /// <summary>
    /// CallType is optional; omitting it passes the enCallType value 0.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetTargetValue([global::System.Runtime.InteropServices.InAttribute()] enFibGunControlState State, [global::System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = 0);
}
