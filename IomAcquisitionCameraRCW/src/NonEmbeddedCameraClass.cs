/*
 * Declares a COM class whose instances are created through COM by its Guid when constructed with
 * new; Activate and Deactivate are runtime-supplied calls into that object, and
 * ComSourceInterfaces names INonEmbeddedCameraEvents as its event interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    [Guid("C527C986-0520-4000-9BAB-D33CA14EF364")]
    [ComSourceInterfaces("IomAcquisitionCameraRCW.INonEmbeddedCameraEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class NonEmbeddedCameraClass : INonEmbeddedCamera, NonEmbeddedCamera, INonEmbeddedCameraEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Activate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Deactivate();
    }
}
