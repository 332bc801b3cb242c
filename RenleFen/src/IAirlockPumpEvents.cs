/*
 * Defines the airlock pump callback interface that a COM source calls, plus a delegate with the
 * same parameter so a .NET handler can receive it. ComVisible(false) keeps the delegate out of
 * what COM sees. ComAliasName only records the enum's type-library name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComVisible(false)]
   public delegate void IAirlockPumpEvents_StateChangedEventHandler([In, ComAliasName("RenleFen.enAirlockTMPState")] enAirlockTMPState __MIDL__IAirlockPumpEvents0000);

   [ComImport, Guid("1215756B-43D9-4C03-AE0D-FBBB2C5D79C6")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IAirlockPumpEvents
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void StateChanged([In, ComAliasName("RenleFen.enAirlockTMPState")] enAirlockTMPState __MIDL__IAirlockPumpEvents0000);
   }

}
