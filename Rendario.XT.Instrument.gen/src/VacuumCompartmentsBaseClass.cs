/*
 * Wraps a COM collection of vacuum compartments so that managed code can walk it with foreach.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("84297BAD-AA21-4014-BB98-1F4DBE220585")]
    public class VacuumCompartmentsBaseClass : IVacuumCompartmentsBase, VacuumCompartmentsBase, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard new-enumerator id. The custom marshaler turns the
        /// IEnumVARIANT returned by COM into a managed IEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();
    }
}
