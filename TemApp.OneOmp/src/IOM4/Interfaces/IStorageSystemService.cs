/*
 * COM import of a storage system service. It exposes an IP address, marshalled as a BSTR, and a
 * flag to ignore an unavailable storage system, with both values readable and writable through
 * interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TemApp.OneOmp.IOM4.Interfaces
{
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("9C7AC37A-7926-4B74-A660-3519F88A0B96")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
  public interface IStorageSystemService
  {
    /// <summary>
    /// For an IUnknown-based COM import, the vtable slots follow declaration order. The IpAddress
    /// getter and setter, followed by the flag's getter and setter, must therefore keep this order.
    /// </summary>
    [DispId(1610678272)]
    string IpAddress
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(1610678274)]
    bool IgnoreUnavailableStorageSystem
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
  }
}
