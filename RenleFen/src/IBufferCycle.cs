/*
 * Declares an IUnknown-based buffer cycle interface: Run is forwarded to the COM object and State
 * reads its current enBufferCycleState; member order fixes the vtable layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComImport, Guid("6F6C033B-3AC1-4407-BD74-61BAF959FC3A")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IBufferCycle
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Run();
   
        enBufferCycleState State { get; }
    }
}
