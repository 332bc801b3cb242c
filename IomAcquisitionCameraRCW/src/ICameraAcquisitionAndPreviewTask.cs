/*
 * Declares an IUnknown-based COM interface for a camera task that can be started, stopped, aborted
 * and waited on, given a context and a preview context, and told which frames to view.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW {
/// <summary>
/// The vtable follows declaration order after the three IUnknown slots, and the runtime does not
/// place ICameraTask members in it, so moving or removing any member shifts every later slot.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4316FB04-DFD2-4A51-BF93-FA18A68457F0")]
public interface ICameraAcquisitionAndPreviewTask : ICameraTask {
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsStartable();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Start();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Stop();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Abort();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Wait();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ICameraContext GetContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetContext([In, MarshalAs(UnmanagedType.Interface)] ICameraContext pIContext);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForPreview();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ICameraPreviewContext GetPreviewContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetPreviewContext([In, MarshalAs(UnmanagedType.Interface)] ICameraPreviewContext pContext);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ViewSingle([In] int frameNo);
    /// <summary>
    /// Both frame numbers are In parameters sent as 32-bit integers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ViewRange([In] int startFrameNo, [In] int endFrameNo);
}
}
