/*
 * Repeats the slicer state callbacks with enSpecimenShapeType in place of the slicer state: value
 * and target changes, finish, controllable and abortable flags, allowed and disallowed states,
 * errors and synchronization.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("2441C04D-0738-47CF-801E-FA7F9700181C"), ComImport, TypeLibType((short) 4096), InterfaceType((short) 2)]
    public interface ISpecimenShapeStateControlEvents
    {
        /// <summary>
        /// For dispatch calls, each method is identified by its DispId rather than by its position,
        /// so the ids must not be renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void OnValueChanged([In] enSpecimenShapeType State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void OnTargetValueChanged([In] enSpecimenShapeType State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void OnFinished();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnControllableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void OnAbortableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void OnStateAllowedChanged([In] enSpecimenShapeType State);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void OnStateDisallowedChanged([In] enSpecimenShapeType State);
        /// <summary>
        /// Error is an HRESULT-style int marshaled as an error code and delivered as data rather
        /// than thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
        /// <summary>
        /// The synchronization value arrives as an int, not as a bool like the controllable and
        /// abortable flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void _OnSynchronizedChanged([In] int Value);
    }
}
