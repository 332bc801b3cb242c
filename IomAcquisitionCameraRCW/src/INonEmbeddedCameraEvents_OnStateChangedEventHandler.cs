/*
 * Delegate matching OnStateChanged's signature for .NET handlers; ComVisible(false) keeps it
 * hidden from COM.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    [ComVisible(false)]
    public delegate void INonEmbeddedCameraEvents_OnStateChangedEventHandler([In][ComAliasName("IomAcquisitionCameraRCW.NonEmbeddedCameraState")] NonEmbeddedCameraState State);
}
