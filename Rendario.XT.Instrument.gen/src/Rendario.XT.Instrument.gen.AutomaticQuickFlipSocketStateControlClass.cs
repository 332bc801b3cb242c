/*
 * Exposes a COM control whose SetTargetValue requests a target enAutomaticQuickFlipSocketState; it
 * raises IAutomaticQuickFlipSocketStateControlEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Rendario.XT.Common.gen;

    [ComImport()]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents\0\0")]
    [Guid("5D71003A-C260-454A-8E8C-A9D27C773420")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AutomaticQuickFlipSocketStateControlClass : Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControl, Rendario.XT.Instrument.gen.AutomaticQuickFlipSocketStateControl, Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_Event {
        /// <summary>
        /// CallType defaults to the zero value of enCallType when left out; DispId 1 lets
        /// late-bound callers reach this method by ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern  void SetTargetValue([In] Rendario.XT.Instrument.gen.enAutomaticQuickFlipSocketState State, [In] Rendario.XT.Common.gen.enCallType CallType = default(Rendario.XT.Common.gen.enCallType)) ;
    }
}
