/*
 * Declares a dispatch event interface that announces a new width, height and depth, with a
 * matching delegate for managed handlers.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4096)]
    [Guid("B786F041-E8B1-4FA0-B232-CED39E3CFDDA")]
    [InterfaceType(2)]
    [ComImport()]
    public interface IExternalModeSettingsEvents
    {
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnResolutionChanged([In] int Width, [In] int Height, [In] int Depth);
    }

    /// <summary>
    /// The delegate must keep the event's parameter order, since handlers receive the three ints by
    /// position.
    /// </summary>
    [ComVisible(false)]
    public delegate void IExternalModeSettingsEvents_OnResolutionChangedEventHandler([In] int Width, [In] int Height, [In] int Depth);
}
