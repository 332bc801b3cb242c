/*
 * Exposes a COM class whose SetTargetValue asks the native object for a target enActiveStageState;
 * it raises IActiveStageStateControlEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Rendario.XT.Common.gen;


    [ComImport()]
    [Guid("C0B100DA-F487-45C2-A57D-C595D0FB189C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IActiveStageStateControlEvents\0\0")]
    public partial class ActiveStageStateControlClass : Rendario.XT.Instrument.gen.IActiveStageStateControl, Rendario.XT.Instrument.gen.ActiveStageStateControl, Rendario.XT.Instrument.gen.IActiveStageStateControlEvents_Event {
        /// <summary>
        /// CallType is optional; omitting it passes default(enCallType), the enum's zero value.
        /// DispId 1 is the dispatch ID that late-bound callers use to reach this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern  void SetTargetValue([In] Rendario.XT.Instrument.gen.enActiveStageState State, [In] Rendario.XT.Common.gen.enCallType CallType = default(Rendario.XT.Common.gen.enCallType)) ;
    }
}
