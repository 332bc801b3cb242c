/*
 * Declares the second EDX task event sink, whose callbacks report that a task stopped or failed,
 * together with managed delegate types that mirror both signatures.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.InteropServices; 
    using IomAcquisitionCoreRCW; 

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("02BBB442-2D27-4483-992E-9100B172623D")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation|TypeLibTypeFlags.FNonExtensible)]
    public interface IEdxTaskEvents2 : ITaskEvents2
    {
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStopped();
        
        /// <summary>
        /// hr is the raw HRESULT passed as an int, and description arrives as a BSTR that is
        /// marshalled into a .NET string.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnFailed(
            int hr,
            [MarshalAs(UnmanagedType.BStr)] String description);
    }


    [ComVisible(false)]
    public delegate void IEdxTaskEvents2_OnFailedEventHandler(int hr, [MarshalAs(UnmanagedType.BStr)] String description);

    [ComVisible(false)]
    public delegate void IEdxTaskEvents2_OnStoppedEventHandler();
} 
