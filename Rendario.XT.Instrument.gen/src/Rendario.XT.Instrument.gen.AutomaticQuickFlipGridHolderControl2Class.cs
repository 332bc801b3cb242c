/*
 * Exposes a COM grid holder control that creates default IFlipParameters and flips holders to
 * target states with such parameters; it raises the same
 * IAutomaticQuickFlipGridHolderControlEvents as AutomaticQuickFlipGridHolderControlClass.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControlEvents\0\0")]
    [Guid("F0E8DF0A-1DFE-4C24-A6C4-18F483250C0B")]
    public partial class AutomaticQuickFlipGridHolderControl2Class : Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControl2, Rendario.XT.Instrument.gen.AutomaticQuickFlipGridHolderControl2, Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControlEvents_Event {
        /// <summary>
        /// Returns an IFlipParameters object of the kind FlipGridHoldersToState2 accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern  Rendario.XT.Instrument.gen.IFlipParameters CreateDefaultFlipParameters() ;
        
        /// <summary>
        /// Takes one AutomaticQuickFlipGridHolderState per holder; where FlipGridHoldersToState
        /// takes a bool safe flag, this takes a parameters object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void FlipGridHoldersToState2(Rendario.XT.Instrument.gen.AutomaticQuickFlipGridHolderState[] targetStates, [In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IFlipParameters flipParameters) ;
    }
}
