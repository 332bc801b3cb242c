/*
 * Gives scripts a single dispatch method for requesting a new automatic Quick-Flip holder state.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Interface for automatic Quick-Flip - Contains functions that are callabale from scripts.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("A92D1495-5B3B-4136-8139-C9FBB4DD76E2")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4160)))]
public interface IAutomaticQuickFlipHolderStateControl
{

    /// <summary>
    /// If CallType is omitted, it defaults to default(enCallType), which is the enum value 0. COM
    /// clients see it as an optional parameter.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetTargetValue([System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState State, [System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enCallType CallType = default(Rendario.XT.Common.gen.enCallType));
}
