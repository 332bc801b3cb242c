/*
 * Defines three callbacks for specimen exchange: a state change, a change in controllability and a
 * prompt to select a sample type. Each callback has a delegate with the same parameters.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("E1645154-7B7B-4F45-847A-B913482F9227"), ComImport, TypeLibType((short) 4096), InterfaceType((short) 2)]
    public interface ISpecimenExchangeEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnStateChanged([In] SpecimenExchangeState State);
        /// <summary>
        /// Unlike the slicer callbacks, controllability arrives here as an int rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnControllableChanged([In] int Controllable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void OnSelectSampleType();
    }
}
