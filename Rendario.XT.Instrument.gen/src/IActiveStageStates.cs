/*
 * Dual dispatch collection of enActiveStageState values. It can be enumerated with foreach,
 * indexed, counted, and queried to map between states and their names or to test membership.
 */
using System.Runtime.InteropServices;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("A54D08CF-3EC1-4224-8FAC-3F01AB57399D")]
    [TypeLibType(4160)]
    public interface IActiveStageStates : IEnumerable
    {
        /// <summary>
        /// The new-enum DispId together with this marshaler lets .NET code iterate the COM
        /// enumerator as an ordinary IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// The default member returns a state by integer index.
        /// </summary>
        [DispId(0)]
        enActiveStageState this[[In] int Index]
        {
            [DispId(0)]
            get;
        }

        [DispId(2)]
        int Count
        {
            [DispId(2)]
            get;
        }

        /// <summary>
        /// Parameterized properties appear as get_ methods because C# has no named indexed
        /// properties. This one maps a BSTR name to a state.
        /// </summary>
        [DispId(3)]
        enActiveStageState get_StateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Returns whether the given state belongs to this collection.
        /// </summary>
        [DispId(4)]
        bool get_IsStateMember([In] enActiveStageState State);

        /// <summary>
        /// Reverse of get_StateByName: returns the BSTR name of a state.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In] enActiveStageState State);
    }

}
