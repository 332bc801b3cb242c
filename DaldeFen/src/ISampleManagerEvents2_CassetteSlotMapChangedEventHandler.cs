/*
 * Delegate matching ISampleManagerEvents2.CassetteSlotMapChanged, which takes no arguments;
 * ComVisible(false) hides it from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_CassetteSlotMapChangedEventHandler();
}
