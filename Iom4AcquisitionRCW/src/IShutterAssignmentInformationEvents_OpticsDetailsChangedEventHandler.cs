/*
 * Delegate that takes an OpticsShutterControlSettings argument; ComVisible(false) keeps it out of
 * COM.
 */
namespace Iom4AcquisitionRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IShutterAssignmentInformationEvents_OpticsDetailsChangedEventHandler([In] OpticsShutterControlSettings details);
}
