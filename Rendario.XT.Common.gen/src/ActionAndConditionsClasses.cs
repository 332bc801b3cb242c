/*
 * Declares two COM-imported classes whose extern methods the runtime forwards to the coclass named
 * by each Guid. ActionClass offers start, abort and cancel calls and lists IActionEvents as its
 * event source. ConditionsClass offers enumeration plus lookups by name and by index.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.InteropServices;

    using System.Runtime.InteropServices.ComTypes;

    using System.Collections;

    using System.Runtime.CompilerServices;
	
    [ComImport()]
    [Guid("B7E837BB-D2F1-4CDA-80F3-B6CE666797E6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Common.gen.IActionEvents\0\0")]
    public partial class ActionClass : IAction, Action, IActionEvents_Event
    {
        /// <summary>
        /// The DispId values must match the COM interface's dispatch ids, or calls reach the wrong
        /// member.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start([In] enCallType CallType);
        //
        // Summary:
        //     Call the Abort Method of the underlying coclass.

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Abort();

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Cancel();
    }
	
    /// <summary>
    /// The cast zero equals ClassInterfaceType.None, as on ActionClass.
    /// </summary>
    [Guid("38439454-759C-4A2F-9B61-C1B38C681B2F")]
    [ComImport(), ClassInterface(((short) (0)))]
    public class ConditionsClass : IConditions, Conditions, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum id; the marshaler wraps the returned IEnumVARIANT as
        /// an IEnumerator so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName marks this as a property getter taking a BSTR name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern Condition get_ItemByName([MarshalAs(UnmanagedType.BStr), In] string strName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        public virtual extern string get_IndexName([In] int nIndex);
    }
}
