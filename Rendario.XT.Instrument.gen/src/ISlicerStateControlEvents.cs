/*
 * Lists the callbacks of a slicer state controller: value and target changes, finish, controllable
 * and abortable flags, allowed and disallowed states, errors and synchronization. Each method has
 * a delegate type with the same parameters.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("B32B74D4-6C16-4ADC-B7B0-ADCD02439D7A"), ComImport, TypeLibType((short) 4096), InterfaceType((short) 2)]
    public interface ISlicerStateControlEvents
    {
        /// <summary>
        /// The DispIds are not in declaration order. A caller that dispatches by id reaches each
        /// method by its id, so the ids must stay fixed even if methods are moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void OnValueChanged([In] enSlicerControllerState State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void OnTargetValueChanged([In] enSlicerControllerState State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void OnFinished();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnControllableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void OnAbortableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void OnStateAllowedChanged([In] enSlicerControllerState State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void OnStateDisallowedChanged([In] enSlicerControllerState State);
        /// <summary>
        /// The error arrives as an HRESULT-style int marshaled as an error code rather than as a
        /// thrown exception, so the handler must inspect it itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void _OnSynchronizedChanged([In] int Value);
    }
}
