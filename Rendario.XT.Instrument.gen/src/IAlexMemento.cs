/*
 * Dual, non-extensible memento interface. It redeclares Find, Name and Clone with new because COM
 * interop builds a derived interface's vtable only from its own declarations, so these members
 * must stay in this order. Name takes an item and returns its BSTR name; Clone returns a Memento.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("D1C9BDA0-5F86-400B-AC53-015F13027AA2")]
    [TypeLibType(4288)]
    public interface IAlexMemento : IMemento
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IMementoItem Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Name([In][MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Memento Clone();
    }

}
