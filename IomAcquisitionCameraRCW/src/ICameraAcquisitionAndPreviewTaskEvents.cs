/*
 * Declares the COM callback interfaces through which an acquisition-and-preview camera task
 * reports state changes, errors, stops and failures, plus one managed delegate for each callback
 * with a matching signature. Both interfaces are IUnknown-based vtable interfaces, so the order in
 * which methods are declared is the slot order the native side calls, and reordering or inserting
 * methods would send callbacks to the wrong method. The members marked new hide like-named members
 * of the base task event interfaces, so calls made through these types land on the slots declared
 * here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [Guid("8C1872AD-3A8D-4E2C-BE3C-739A385C3D22")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ICameraAcquisitionAndPreviewTaskEvents : ICameraTaskEvents
    {
        /// <summary>
        /// Every method in both interfaces is PreserveSig, so the runtime uses this exact void
        /// signature and does not translate an HRESULT into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void OnStateChanged([ComAliasName("IomAcquisitionCoreLib.TaskState")] TaskState argTaskState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void OnError();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnCameraAcquisitionAndPreviewStateChanged([ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionAndPreviewTaskState")] CameraAcquisitionAndPreviewTaskState argCameraTaskState);
    }
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    [Guid("854BCD63-B4BE-43D9-BF90-A090B699C0D1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraAcquisitionAndPreviewTaskEvents2 : ICameraTaskEvents2
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void OnStopped();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void OnFailed(int hr, [MarshalAs(UnmanagedType.BStr)] string description);
    }
    [ComVisible(false)]
    public delegate void ICameraAcquisitionAndPreviewTaskEvents2_OnFailedEventHandler(int hr, [MarshalAs(UnmanagedType.BStr)] string description);
    [ComVisible(false)]
    public delegate void ICameraAcquisitionAndPreviewTaskEvents2_OnStoppedEventHandler();
    [ComVisible(false)]
    public delegate void ICameraAcquisitionAndPreviewTaskEvents_OnCameraAcquisitionAndPreviewStateChangedEventHandler([ComAliasName("IomAcquisitionCameraRCW.CameraAcquisitionAndPreviewTaskState")] CameraAcquisitionAndPreviewTaskState argCameraTaskState);
    [ComVisible(false)]
    public delegate void ICameraAcquisitionAndPreviewTaskEvents_OnErrorEventHandler();
    [ComVisible(false)]
    public delegate void ICameraAcquisitionAndPreviewTaskEvents_OnStateChangedEventHandler([ComAliasName("IomAcquisitionCoreLib.TaskState")] TaskState argTaskState);
}
