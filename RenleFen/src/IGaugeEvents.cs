/*
 * Declares the gauge callbacks the COM source raises: state as enGaugeState and pressure as a
 * double, both passed by value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComImport, Guid("928987E3-27CA-4AC4-8E93-7D41DEA494C8")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IGaugeEvents
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void StateChanged([In, ComAliasName("RenleFen.enGaugeState")] enGaugeState val);

      /// <summary>
      /// Pressure arrives as a double; its unit is not fixed by the interface.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      void PressureChanged([In] double val);
   }
}
