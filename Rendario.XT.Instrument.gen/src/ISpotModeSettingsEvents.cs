/*
 * Declares one callback, OnPositionChanged, which reports a new x and y pair in the same form that
 * GetPosition and SetPosition use.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("C8F70BF6-5D64-44CC-BEC7-5419E704E67B"), ComImport, TypeLibType((short) 4096), InterfaceType((short) 2)]
    public interface ISpotModeSettingsEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnPositionChanged([In] double x, [In] double y);
    }
}
