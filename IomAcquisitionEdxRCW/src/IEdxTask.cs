/*
 * Declares how managed code reaches a native EDX acquisition task. The caller checks IsStartable,
 * drives the task with Start, Stop, Abort and Wait, and asks for each detector context whether it
 * is selectable or selected. The stop criterion and the context collection are reached through
 * properties.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.InteropServices; 
    using IomAcquisitionCoreRCW; 

    [ComImport()]
    [Guid("2CD8AF37-CFDC-4BA5-AF42-5478428F8575")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxTask : ITask
    {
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
        /// Vtable slots follow declaration order, so the two properties below take the last three
        /// slots as get, set and get, after IsSelected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSelectable([In] [MarshalAs(UnmanagedType.Interface)] IEdxDetectorContext pIContext);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSelected([In] [MarshalAs(UnmanagedType.Interface)] IEdxDetectorContext pIContext);
    
        // The stop criterion of the task, set before it starts.
        IEdxStopCriterion StopCriterion { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        // The detector contexts the task acquires from.
        IEdxDetectorContextCollection DetectorContexts { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
} 
