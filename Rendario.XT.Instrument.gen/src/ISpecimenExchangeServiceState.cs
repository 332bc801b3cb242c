/*
 * Reads and writes a specimen exchange service state and reports a loaded holder. The interface
 * has no DispIds, so calls bind by method order, and that order must match the COM layout.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("7AEAAAAC-171D-4CA8-B736-2EEC524270F6"), ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ISpecimenExchangeServiceState
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetServiceState(out SpecimenExchangeServiceState ServiceState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetServiceState([In] SpecimenExchangeServiceState ServiceState);
        /// <summary>
        /// Holder presence is passed as an int rather than a bool, together with a sample value and
        /// two integer ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ServiceSetHolderLoaded([In] SpecimenExchangeDeviceType deviceType, [In] int bHolderPresent, [In] WaferSamplePresent sample, [In] int holderId, [In] int sampleID);
    }
}
