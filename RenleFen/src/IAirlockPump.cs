/*
 * Declares the airlock pump COM interface as IUnknown-based, so calls go through vtable slots in
 * declaration order; Start, Stop and the State getter must keep this order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComImport, Guid("FDBF73E8-ECFA-478F-B22E-653CE6F06FBB")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IAirlockPump
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Start();

      [MethodImpl(MethodImplOptions.InternalCall)]
      void Stop();
   
        /// <summary>
        /// Reads the pump's current enAirlockTMPState from the COM object on each access; no value
        /// is cached here.
        /// </summary>
        enAirlockTMPState State { get; }
    }
}
