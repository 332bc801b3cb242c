/*
 * Gives scripts a single dispatch method for requesting a new automatic Quick-Flip socket state.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Interface for automatic Quick-Flip - Contains functions that are callabale from scripts.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("BA6A6C5A-5AE6-400D-AFCD-F6529E3DF7D5")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4160)))]
public interface IAutomaticQuickFlipSocketStateControl
{

    /// <summary>
    /// When CallType is left out, it takes default(enCallType), the enum value 0, and COM clients
    /// see it as optional.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetTargetValue([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipSocketState State, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = default(Rendario.XT.Common.gen.enCallType));
}
