/*
 * Wraps a COM collection of enAutomaticQuickFlipSocketState values. Callers can walk it with
 * foreach, or read entries by position with the indexer bounded by Count. They can convert between
 * a state and its text name with get_StateByName and get_NameByState, and test membership with
 * get_IsStateMember.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("7A6F32B3-6A01-4316-8AC8-8889FDE0A1FC")]
    [TypeLibType(4160)]
    public interface IAutomaticQuickFlipSocketStates : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enumerator slot. The custom marshaler turns the native
        /// IEnumVARIANT into an IEnumerator, so foreach works on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(0)]
        enAutomaticQuickFlipSocketState this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// SpecialName marks a COM property getter that takes an argument. C# has no named
        /// indexers, so it appears as a plain method call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        enAutomaticQuickFlipSocketState get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        bool get_IsStateMember([In] enAutomaticQuickFlipSocketState State);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enAutomaticQuickFlipSocketState State);
    }
}
