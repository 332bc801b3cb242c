/*
 * Binds a COM point-list object: AddPoint takes x, y and z, GetPoint reads them back for an int
 * index, RemovePoint takes an index and Clear takes none. Each extern call is forwarded by the
 * runtime, and dispatch numbers start at 2.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("48F973EF-D6F8-49C5-B0EB-B3BB4259974D")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDBHeightmapEvents\0\0")]
    [ComImport()]
    public partial class DBHeightmapClass : IDBHeightmap, DBHeightmap, IDBHeightmapEvents_Event {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddPoint([In] double x, [In] double y, [In] double z);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemovePoint([In] int Index);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The three coordinates are written to out parameters, so callers read them after the call
        /// returns.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPoint([In] int Index, out double x, out double y, out double z);
    }
}
