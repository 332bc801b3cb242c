/*
 * Declares the EDX task event sink that a native task calls back into, reporting each state change
 * with the new TaskState and signalling errors without detail, plus managed delegate types that
 * match those two callbacks.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.InteropServices; 
    using IomAcquisitionCoreRCW; 

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("6E554D01-B719-40D2-AED2-007AC2092327")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation|TypeLibTypeFlags.FNonExtensible)]
    public interface IEdxTaskEvents : ITaskEvents
    {
        /// <summary>
        /// PreserveSig keeps the void signature as declared, so no HRESULT is turned into an
        /// exception for these callbacks.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStateChanged([ComAliasName("IomAcquisitionCoreLib.TaskState")] TaskState argTaskState);
        
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError();
    }


    [ComVisible(false)]
    public delegate void IEdxTaskEvents_OnErrorEventHandler();

    [ComVisible(false)]
    public delegate void IEdxTaskEvents_OnStateChangedEventHandler([ComAliasName("IomAcquisitionCoreLib.TaskState")] TaskState argTaskState);
} 
