/*
 * Exposes a COM control whose SetTargetValue requests a target enAutomaticQuickFlipHolderState; it
 * raises IAutomaticQuickFlipHolderStateControlEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Rendario.XT.Common.gen;

    [ComImport()]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAutomaticQuickFlipHolderStateControlEvents\0\0")]
    [Guid("9A9B4373-19BE-455E-9CD2-1A75D8351571")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AutomaticQuickFlipHolderStateControlClass : Rendario.XT.Instrument.gen.IAutomaticQuickFlipHolderStateControl, Rendario.XT.Instrument.gen.AutomaticQuickFlipHolderStateControl, Rendario.XT.Instrument.gen.IAutomaticQuickFlipHolderStateControlEvents_Event {
        /// <summary>
        /// CallType may be omitted, in which case default(enCallType), the enum's zero value, is
        /// sent; DispId 1 is the ID late-bound callers use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern  void SetTargetValue([In] Rendario.XT.Instrument.gen.enAutomaticQuickFlipHolderState State, [In] Rendario.XT.Common.gen.enCallType CallType = default(Rendario.XT.Common.gen.enCallType)) ;
    }
}
