/*
 * Wraps a COM class, identified by its GUID, as a runtime-callable class. Each extern InternalCall
 * method is forwarded by the runtime to the COM object. Events are raised through the
 * IHolderConfigEvents source interface, whose name ends in the double-null terminator that the
 * ComSourceInterfaces name list requires.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("913C8AC7-D6A7-4759-83F0-33B5B366CA4B")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IHolderConfigEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class HolderConfigClass : IHolderConfig, HolderConfig, IHolderConfigEvents_Event
    {
        /// <summary>
        /// Takes a holder identifier and returns a bool from the COM object. The DispId must match
        /// the type library entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern bool get_CanFlipSamples([In] int holderId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern bool get_CanHoldWafer([In] int holderId);
    }

}
