using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
   /// <summary>
   /// The holder insertion cycle of the vacuum: whether a holder may be inserted, or is being.
   /// Its changes arrive through IHolderInsertionCycleEvents.
   /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IHolderInsertionCycle
   {
      enHolderInsertionState State { get; }

      coAirlockPump AirlockPump { [return: MarshalAs(UnmanagedType.Interface)] get; }

      uint PumpTime { get; [param: In] set; }
   }

   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   public interface coHolderInsertionCycle : IHolderInsertionCycle, IHolderInsertionCycleEvents_Event
   {
   }
}
