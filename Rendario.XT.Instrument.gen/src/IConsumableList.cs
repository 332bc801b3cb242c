/*
 * Declares an enumerable COM list of consumable records. Add returns an integer cookie, and
 * SetState, GetState and Remove take that cookie to name the same entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComImport()]
   [TypeLibType(4160)]
   [Guid("C7249F14-2BF5-43EE-991E-28C34F699D3A")]
   public interface IConsumableList : System.Collections.IEnumerable
   {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id, and the custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator so that foreach works over the list.
        /// </summary>
        [DispId(-4)]
        [return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1610743811)]
        System.Int32 Add([In][MarshalAs(UnmanagedType.BStr)]System.String Path, [In]enConsumableType TypeOfRecord);

        [DispId(1610743812)]
        void SetState([In]System.Int32 Cookie, [In]enConsumableState State, [In][MarshalAs(UnmanagedType.BStr)]System.String Description);

        /// <summary>
        /// Path, state and description all come back as out parameters, with the two BSTRs
        /// converted to .NET strings.
        /// </summary>
        [DispId(1610743813)]
        void GetState([In]System.Int32 Cookie, [MarshalAs(UnmanagedType.BStr)]out System.String Path, out enConsumableState enState, [MarshalAs(UnmanagedType.BStr)]out System.String Description);

        [DispId(1610743814)]
        void Remove([In]System.Int32 Cookie);
    };
}
