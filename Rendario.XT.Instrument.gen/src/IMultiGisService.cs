/*
 * Exposes gas services by integer index and two gauge commands, TCGaugeOn and TCGaugeOff, on a
 * dual COM interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("63A36114-4859-4A0D-961D-8253D680F3FC"), TypeLibType((short) 0x1040), ComImport]
    public interface IMultiGisService
    {
        /// <summary>
        /// IndexerName gives the indexer the metadata name ItemByIndex instead of the default Item,
        /// and the result is marshaled as an interface pointer.
        /// </summary>
        [IndexerName("ItemByIndex"), DispId(1)]
        Rendario.XT.Instrument.gen.IMultiGisGasService this[[In] int Index] { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void TCGaugeOn();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void TCGaugeOff();
    }
}
