/*
 * Declares an IUnknown-based cryo cycle interface whose Run, Start and Abort are extern calls
 * forwarded to the COM object without arguments or return values. Declaration order fixes the
 * vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComImport, Guid("AD0A6816-E736-4CEC-B03E-BAF1F06F4A59")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface ICryoCycle
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Run();

      [MethodImpl(MethodImplOptions.InternalCall)]
      void Start();

      [MethodImpl(MethodImplOptions.InternalCall)]
      void Abort();
   }
}
