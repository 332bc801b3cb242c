/*
 * Declares two dewar callbacks from COM: refrigerant level as a double, and level status as an
 * enum. Each has a matching delegate so a .NET handler can receive it. ComVisible(false) keeps the
 * delegates out of what COM sees.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   /// <summary>
   /// Mirrors OnRefrigerantLevelChanged; the level arrives as a double passed by value.
   /// </summary>
   [ComVisible(false)]
   public delegate void IDewarEvents_OnRefrigerantLevelChangedEventHandler([In] double val);

   [ComVisible(false)]
   public delegate void IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler([In, ComAliasName("RenleFen.enDewarLevelStatus")] enDewarLevelStatus val);

   [ComImport, Guid("E66AD3F5-4ABB-4FE6-A568-DCF7F6E967B1")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IDewarEvents
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnRefrigerantLevelChanged([In] double val);

      [MethodImpl(MethodImplOptions.InternalCall)]
      void OnRefrigerantLevelStatusChanged([In, ComAliasName("RenleFen.enDewarLevelStatus")] enDewarLevelStatus val);
   }
}
