/*
 * Declares a read-only gauge collection from COM with a default indexer by uint position, a Count
 * and an enumerator; none of its members can modify the collection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Collections;

namespace RenleFen
{
   [ComImport, Guid("14A7ADF0-6F42-47B0-BD82-061ED36A9C3A")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IGaugeCollection
   {
      /// <summary>
      /// DispId 0 makes the indexer the default member; each item is returned as a COM interface
      /// pointer wrapped as Gauge.
      /// </summary>
      [DispId(0)]
      Gauge this[[In] uint index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

      [DispId(1)]
      uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

      /// <summary>
      /// EnumeratorToEnumVariantMarshaler adapts the returned COM enumerator to an IEnumerator for
      /// foreach.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
      IEnumerator GetEnumerator();
   }
}
