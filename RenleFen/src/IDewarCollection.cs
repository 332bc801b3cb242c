/*
 * Declares an indexed dewar collection backed by COM. It gives items by uint position through the
 * indexer, a Count, lookup by enDewarId through get_Dewar, and enumeration.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Collections;

namespace RenleFen
{
   [ComImport, Guid("5BAF6E96-501A-4BAE-8E2A-FC408686B913")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IDewarCollection
   {
      /// <summary>
      /// DispId 0 marks the indexer as the collection's default member; DispId 1 is given to Count.
      /// </summary>
      [DispId(0)]
      coDewar this[[In] uint index] { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

      [DispId(1)]
      uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

      /// <summary>
      /// Looks up a dewar by enDewarId rather than by position; C# calls it as an ordinary method.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] [SpecialName()] coDewar get_Dewar([In, ComAliasName("RenleFen.enDewarId")] enDewarId index);

      /// <summary>
      /// EnumeratorToEnumVariantMarshaler wraps the COM enumerator the object returns as a .NET
      /// IEnumerator, so foreach can walk the collection.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
      IEnumerator GetEnumerator();
   }
}
