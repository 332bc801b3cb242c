/*
 * Binds this class to a COM coclass by its Guid. Creating it with new creates the COM object, and
 * the extern members forward their calls to it. ComSourceInterfaces names IInterfaceListEvents as
 * the event source; the string separates names with nulls and ends with a double null. Because
 * ClassInterface is None, the class exposes only its listed interfaces to COM.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, ComSourceInterfaces("Rendario.XT.Common.gen.IInterfaceListEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("4DC59ECF-8AF8-4A62-9088-3D720833F9F2")]
    public partial class InterfaceListClass : IInterfaceList, InterfaceList, IInterfaceListEvents_Event, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// varIndex is passed as a VARIANT, so the COM object decides which index types it accepts.
        /// The item comes back as a raw IUnknown, and its name is returned through the out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_ItemNameWithInterface([In] [MarshalAs(UnmanagedType.Struct)] object varIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
    }
}
