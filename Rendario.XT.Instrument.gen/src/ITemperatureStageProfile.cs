/*
 * Declares the COM interface to an indexed list of ITemperatureStageProfilePoint objects. Create
 * returns a point object of the type that Insert and Update accept. Insert places a point at an
 * index, Update replaces the point at an index, and Delete and DeleteAll remove points.
 * CalculateItemDuration returns a duration computed by the COM object for one point, and the list
 * can be enumerated.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// The members carry no DispIds and are called through the vtable, so their declaration order
    /// must match the COM interface and must not change.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    [Guid("39DDACE6-EC19-43BE-98EE-7DFABB1D8F9A")]
    [ComImport]
    public interface ITemperatureStageProfile : IEnumerable
    {
        /// <summary>
        /// The custom marshaler wraps the COM enumerator as an IEnumerator, so foreach yields the
        /// profile's points.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITemperatureStageProfilePoint Create();
        /// <summary>
        /// AtIndex and Index are passed to the COM object as 32-bit integers, and any range check
        /// on them happens there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In][MarshalAs(UnmanagedType.I4)] int AtIndex, [In][MarshalAs(UnmanagedType.Interface)] ITemperatureStageProfilePoint ProfilePoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In][MarshalAs(UnmanagedType.I4)] int Index, [In][MarshalAs(UnmanagedType.Interface)] ITemperatureStageProfilePoint ProfilePoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][MarshalAs(UnmanagedType.I4)] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// The result is a double computed by the COM object for the point at Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double CalculateItemDuration([In][MarshalAs(UnmanagedType.I4)] int Index);
    }
}
