/*
 * Exposes a COM idle control: ResetIdleCounter takes no arguments, and three getters return counts
 * in seconds; it raises IAutoIdleControlEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("5927944D-D304-4549-BC97-4ECCF16A0E32")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAutoIdleControlEvents\0\0")]
    public partial class AutoIdleControlClass : Rendario.XT.Instrument.gen.IAutoIdleControl, Rendario.XT.Instrument.gen.AutoIdleControl, Rendario.XT.Instrument.gen.IAutoIdleControlEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void ResetIdleCounter() ;
        
        /// <summary>
        /// Like GetIdleAfter and GetNotifyInAdvance, this returns its value through an out int
        /// parameter rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void GetTotalIdleSeconds(out int seconds) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void GetIdleAfter(out int seconds) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void GetNotifyInAdvance(out int seconds) ;
    }
}
