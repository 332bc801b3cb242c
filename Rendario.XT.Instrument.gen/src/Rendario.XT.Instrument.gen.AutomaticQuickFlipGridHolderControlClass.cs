/*
 * Exposes a COM control for grid holders addressed by BSTR ID. It reads a holder's state and grid
 * count, sets one holder's state, reports controllability for a holder and target state, flips
 * several holders at once, and aborts a flip. It raises
 * IAutomaticQuickFlipGridHolderControlEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    [ComImport()]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControlEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DEB01C17-65EB-4F32-8ECE-AF7009988353")]
    public partial class AutomaticQuickFlipGridHolderControlClass : Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControl, Rendario.XT.Instrument.gen.AutomaticQuickFlipGridHolderControl, Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControlEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  Rendario.XT.Instrument.gen.enAutomaticQuickFlipHolderState GetGridHolderState([In] [MarshalAs(UnmanagedType.BStr)] string gridHolderID) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  int GetGridCount([In] [MarshalAs(UnmanagedType.BStr)] string gridHolderID) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void SetGridHolderState([In] [MarshalAs(UnmanagedType.BStr)] string gridHolderID, [In] Rendario.XT.Instrument.gen.enAutomaticQuickFlipHolderState gridHolderState) ;
        
        /// <summary>
        /// Takes the holder ID and target state together as one struct and returns an
        /// AutomaticQuickFlipGridHolderControllabilityInfo, which a caller can check before
        /// SetGridHolderState or a flip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  Rendario.XT.Instrument.gen.AutomaticQuickFlipGridHolderControllabilityInfo GetGridHolderControllabilityInfo([In] Rendario.XT.Instrument.gen.AutomaticQuickFlipGridHolderState gridHolderState) ;
        
        /// <summary>
        /// targetStates has no MarshalAs attribute, so it uses default array marshaling; safe is a
        /// plain bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void FlipGridHoldersToState(Rendario.XT.Instrument.gen.AutomaticQuickFlipGridHolderState[] targetStates, bool safe) ;
        
        /// <summary>
        /// Takes no holder ID or state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void AbortFlipAction() ;
    }
}
