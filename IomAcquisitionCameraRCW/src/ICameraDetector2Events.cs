/*
 * Declares the callback interface a camera detector uses to report availability, enable state,
 * insertion state, shutter state, and error, warning and informational codes, along with a managed
 * delegate for each callback whose parameters match it. The interface is IUnknown-based, so the
 * native caller reaches each method by its slot, which makes declaration order part of the
 * contract.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("25F7E24B-04F9-403B-A991-4326D529A43A")]
    public interface ICameraDetector2Events : IDetector2Events
    {
        /// <summary>
        /// All seven methods are PreserveSig with void results, so each call uses the exact
        /// signature with no HRESULT translation, and every argument is marked In and flows only to
        /// the receiver.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void IsAvailableChanged([In] bool IsAvailable);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void IsEnabledChanged([In] bool IsEnabled);

        /// <summary>
        /// The insertion state arrives as the core library's DetectorInsertionState, the same type
        /// ICameraDetector2.GetInsertionState returns, so the two values can be compared directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void InsertionStateChanged([In][ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] DetectorInsertionState pValue);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShutterStateChanged([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Error([In][ComAliasName("IomAcquisitionCameraRCW.CameraDetector2Error")] CameraDetector2Error Error);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Warning([In][ComAliasName("IomAcquisitionCameraRCW.CameraDetector2Warning")] CameraDetector2Warning Warning);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Informational([In][ComAliasName("IomAcquisitionCameraRCW.CameraDetector2Informational")] CameraDetector2Informational info);
    }
    /// <summary>
    /// The delegates are not visible to COM, and each mirrors one method above. For example, the
    /// error delegate takes the same CameraDetector2Error argument, marked In.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_ErrorEventHandler([In][ComAliasName("IomAcquisitionCameraRCW.CameraDetector2Error")] CameraDetector2Error Error);
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_InformationalEventHandler([In][ComAliasName("IomAcquisitionCameraRCW.CameraDetector2Informational")] CameraDetector2Informational info);
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_InsertionStateChangedEventHandler([In][ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] DetectorInsertionState pValue);
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_IsAvailableChangedEventHandler([In] bool IsAvailable);
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_IsEnabledChangedEventHandler([In] bool IsEnabled);
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_ShutterStateChangedEventHandler([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);
    [ComVisible(false)]
    public delegate void ICameraDetector2Events_WarningEventHandler([In][ComAliasName("IomAcquisitionCameraRCW.CameraDetector2Warning")] CameraDetector2Warning Warning);
}
