/*
 * Wraps a COM collection of enBeamAngleTypeForCP2 values. It has an enumerator for foreach, a
 * positional indexer with Count, lookups from name to state and back, and a membership test for a
 * single state.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("B908080F-6BAC-4112-8824-CA8E0536020D")]
    [TypeLibType(4160)]
    public interface IBeamAngleTypeForCP2States : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default value member, so late-bound clients reach it as the
        /// collection's default property.
        /// </summary>
        [DispId(0)]
        enBeamAngleTypeForCP2 this[[In] int Index]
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
        /// The name arrives as a BSTR and is mapped to the matching state. Being a SpecialName
        /// getter, it is called like a method from C#.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        enBeamAngleTypeForCP2 get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        bool get_IsStateMember([In] enBeamAngleTypeForCP2 State);

        /// <summary>
        /// Returns the state's name as a BSTR, which the marshaler converts to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enBeamAngleTypeForCP2 State);
    }
}
