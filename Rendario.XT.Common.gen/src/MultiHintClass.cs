/*
 * Binds this class to a COM coclass by its Guid, with IMultiHintEvents declared as its event
 * source. Calls on its extern member go straight to the COM object.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, ComSourceInterfaces("Rendario.XT.Common.gen.IMultiHintEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("F7653A50-18EF-472B-9873-568CB97D5D01")]
    public partial class MultiHintClass : IMultiHint, MultiHint, IMultiHintEvents_Event
    {

        /// <summary>
        /// For one item string, returns three values through out parameters: a module ID as a BSTR,
        /// an int hint ID, and a VARIANT. The @ lets params, a C# keyword, serve as the parameter
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetHintForItem([In, MarshalAs(UnmanagedType.BStr)] string Item, [MarshalAs(UnmanagedType.BStr)] out string moduleID, out int hintID, [MarshalAs(UnmanagedType.Struct)] out object @params);
    }
}
