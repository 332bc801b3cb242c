/*
 * Exposes a COM alignment procedure driven by the parameterless calls Start, Next, Previous,
 * Finish and Cancel, each forwarded to the native object; it raises IAlignmentProcedureEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAlignmentProcedureEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0561B19F-E961-4811-891F-735106DA30AC")]
    public partial class AlignmentProcedureClass : Rendario.XT.Instrument.gen.IAlignmentProcedure, Rendario.XT.Instrument.gen.AlignmentProcedure, Rendario.XT.Instrument.gen.IAlignmentProcedureEvents_Event {
        /// <summary>
        /// None of these calls returns a value, so a failed call reaches the caller as an exception
        /// and any other outcome only through the events.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern  void Start() ;
        
        /// <summary>
        /// DispIds 2 to 6 follow the declaration order and must match the native dispatch IDs for
        /// late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern  void Next() ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern  void Previous() ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern  void Finish() ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern  void Cancel() ;
    }
}
