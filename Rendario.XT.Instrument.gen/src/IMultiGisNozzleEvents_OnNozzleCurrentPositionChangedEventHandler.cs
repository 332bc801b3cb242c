/*
 * Handler type for the current-position event, receiving the new position name marshaled as a
 * BSTR.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string currentPositionName);
}
