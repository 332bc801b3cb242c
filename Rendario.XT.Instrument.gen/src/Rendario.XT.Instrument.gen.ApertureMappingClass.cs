/*
 * Exposes a COM class that maps an index to a NormalMillIndex or FastMillIndex partner, reporting
 * through isExactPartner whether the match is exact.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;





    [ComImport()]
    [Guid("481886E7-3544-485E-8343-F322278E2A6E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApertureMappingClass : Rendario.XT.Instrument.gen.IApertureMapping, Rendario.XT.Instrument.gen.ApertureMapping {
        /// <summary>
        /// Both results come back as out parameters; the method itself returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern  void NormalMillIndex([In] int Index, out int NormalMillIndex, out bool isExactPartner) ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern  void FastMillIndex([In] int Index, out int FastMillIndex, out bool isExactPartner) ;
    }
}
