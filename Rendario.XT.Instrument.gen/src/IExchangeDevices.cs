/*
 * Declares a dual COM collection of exchange devices that supports foreach and lookup by index,
 * with each item an IExchangeDevice.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("FEE58E55-0096-4125-8C32-F2B83DDBB2D8")]
    [ComImport()]
    public interface IExchangeDevices : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides the inherited method so foreach reaches
        /// this one.
        /// </summary>
        [DispId(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The device comes back as an interface pointer wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IExchangeDevice get_ItemByIndex([In] int ExchangeDeviceIndex);
    }
}
