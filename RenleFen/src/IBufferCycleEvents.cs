/*
 * Pairs the buffer cycle callback interface with a delegate of the same shape. The delegate is the
 * handler type that IBufferCycleEvents_EventProvider accepts for StateChanged subscriptions.
 * ComVisible(false) keeps the delegate out of what COM sees.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComVisible(false)]
   public delegate void IBufferCycleEvents_StateChangedEventHandler([In, ComAliasName("RenleFen.enBufferCycleState")] enBufferCycleState __MIDL__IBufferCycleEvents0000);

   [ComImport, Guid("1F1AA878-63BF-4E7B-94BC-EEBA01BBDF26")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IBufferCycleEvents
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void StateChanged([In, ComAliasName("RenleFen.enBufferCycleState")] enBufferCycleState __MIDL__IBufferCycleEvents0000);
   }
}
