/*
 * Exposes a COM memento that finds IMementoItem entries by name, returns an item's name, and
 * clones itself into a new Memento; it raises IMementoEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IMementoEvents\0\0")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A7F94117-D885-4DDD-AC9E-DF4CE8F04CFB")]
    public partial class AlexMementoClass : Rendario.XT.Instrument.gen.IAlexMemento, Rendario.XT.Instrument.gen.AlexMemento, Rendario.XT.Instrument.gen.IMementoEvents_Event {
        /// <summary>
        /// The name goes in as a BSTR, and the item comes back as a COM interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern  Rendario.XT.Instrument.gen.IMementoItem Find([In] [MarshalAs(UnmanagedType.BStr)] string Name) ;
        
        /// <summary>
        /// Takes an item interface reference and returns a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern  string Name([In] [MarshalAs(UnmanagedType.Interface)] Rendario.XT.Instrument.gen.IMementoItem pIItem) ;
        
        /// <summary>
        /// Returns the copy through the Memento interface rather than as the class type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern  Rendario.XT.Instrument.gen.Memento Clone() ;
    }
}
