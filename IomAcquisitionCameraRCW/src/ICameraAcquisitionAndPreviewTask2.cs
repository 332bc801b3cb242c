/*
 * Declares the version 2 IUnknown-based task interface. To the start, stop, wait, context and
 * viewing calls it adds a read-only task state, a settable frame count and an acquisition and
 * preview state. Its context types move to ICameraContext2 and ICameraPreviewContext2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW {
[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7000F30C-CF5A-4D3E-AC5A-8A07268EFE51")]
public interface ICameraAcquisitionAndPreviewTask2 : ICameraTask2 {
    /// <summary>
    /// Property accessors take vtable slots where they are declared, so the State getter is the
    /// first slot after IUnknown; DispId has no effect on calls made through this IUnknown vtable.
    /// </summary>
    [DispId(0x60020000)]
    [ComAliasName("IomAcquisitionCoreLib.TaskState")]
    TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCoreLib.TaskState")] get; }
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
    /// <summary>
    /// NumberOfFrames takes two consecutive slots, getter then setter, between Wait and GetContext;
    /// swapping get and set or moving the property would shift GetContext and every later slot.
    /// </summary>
    [DispId(0x60030000)]
    int NumberOfFrames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ICameraContext2 GetContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetContext([In, MarshalAs(UnmanagedType.Interface)] ICameraContext2 pIContext);
    /// <summary>
    /// This getter sits between SetContext and WaitForPreview, so its position fixes the slots of
    /// all the preview and viewing calls after it.
    /// </summary>
    [DispId(0x60040000)]
    [ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionAndPreviewTaskState")]
    CameraAcquisitionAndPreviewTaskState AcquisitionAndPreviewState { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionAndPreviewTaskState")] get; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForPreview();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ICameraPreviewContext2 GetPreviewContext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetPreviewContext([In, MarshalAs(UnmanagedType.Interface)] ICameraPreviewContext2 pContext);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ViewSingle([In] int frameNo);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ViewRange([In] int startFrameNo, [In] int endFrameNo);
}
}
