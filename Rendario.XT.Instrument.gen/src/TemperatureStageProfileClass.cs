using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageProfileClass wraps the coclass TemperatureStageProfile.
    //     TemperatureStageProfile object may be created by calling new as well as by
    //     calling the CreateInstance method of the System.Type object which represents
    //     this coclass.
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageProfileEvents\0\0")]
    [Guid("CC6C4466-D227-497C-9CF8-66B2435338DA")]
    [ComImport]
    public class TemperatureStageProfileClass : ITemperatureStageProfile, TemperatureStageProfile,
        ITemperatureStageProfileEvents_Event, IEnumerable
    {
        // Summary:
        //     This member supports the Visual Basic For...Each construct and is not intended
        //     to be used directly from your code.
        //
        // Returns:
        //     Used by Visual Basic For Each
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        // Summary:
        //     Creates a default temperature stage profile point, to be used in conjunction
        //     with Insert and Update
        //
        // Returns:
        //     Created and initialized profile point
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITemperatureStageProfilePoint Create();

        // Summary:
        //     Inserts a new temperature stage profile point at position AtIndex
        //
        // Parameters:
        //   AtIndex:
        //     Index at which to insert the new profile point. 0 means before the first,
        //     ItemCount() means after the last element
        //
        //   ProfilePoint:
        //     The profile point to be inserted
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] int AtIndex, [In][MarshalAs(UnmanagedType.Interface)] ITemperatureStageProfilePoint ProfilePoint);

        // Summary:
        //     Updates an existing temperature stage profile point at position Index
        //
        // Parameters:
        //   Index:
        //     Index at which to update an existing profile point
        //
        //   ProfilePoint:
        //     The profile point to be updated
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] ITemperatureStageProfilePoint ProfilePoint);

        // Summary:
        //     Deletes an existing temperature stage profile point at position Index
        //
        // Parameters:
        //   Index:
        //     Index at which to delete an existing profile point
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In] int Index);

        // Summary:
        //     Deletes all profile points from the current profile
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();

        // Summary:
        //     Calculate the duration for the temperature profile point at position Index
        //
        // Parameters:
        //   Index:
        //     The index of the profile element
        //
        // Returns:
        //     The duration of the profile element
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double CalculateItemDuration([In] int Index);
    }
}
