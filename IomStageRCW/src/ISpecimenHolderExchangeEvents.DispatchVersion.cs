using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace IomStageRCW
{
    /// <summary>
    /// Event sink for specimen holder exchange
    /// </summary>
    [Guid("598CF95E-50F7-4a41-A744-7CD424C20811")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden| TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface ISpecimenHolderExchangeEvents
    {
        /// <summary>
        /// Occurs when the state of the exchange process changes
        /// </summary>
        /// <param name="newState">new state</param>
        /// <param name="isPartial">if true, operation is complete</param>
        [DispId(1)]
        void StateChanged(
            [In] enExchangeState newState,
            [In] bool isPartial);

   }
}
