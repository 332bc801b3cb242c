/*
 * Delegate with the same bool parameter as IgnoreFluscreenStateChanged; ComVisible(false) hides it
 * from COM.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IShutterAssignmentOverrideEvents_IgnoreFluscreenStateChangedEventHandler([In] bool isActive);
}
