/*
 * Exposes the AC deflector hardware correction through IAcDeflectorHardwareCorrection, while
 * derived classes supply the device access. Each interface member calls a protected abstract
 * counterpart inside COMUtils.Try. It passes OpticsException as the exception type and a callback
 * that rewrites the message via ErrorCodes.OverrideCOMMessage using the member's name. The
 * constructor rejects null platform, instrument or device handles, so subclasses can use them
 * directly. Unlike the beam shift base, it derives from DisposableObjectBase and raises no events.
 */
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    public abstract class AcDeflectorHardwareCorrectionBase<TIOMIAcDeflectorHardwareCorrection> : DisposableObjectBase,
        IAcDeflectorHardwareCorrection where TIOMIAcDeflectorHardwareCorrection : class
    {
        protected abstract Range CoarseAttenuatorSwitchStateRange { get; }
        Range IAcDeflectorHardwareCorrection.CoarseAttenuatorSwitchStateRange =>
            COMUtils.Try(() => CoarseAttenuatorSwitchStateRange, typeof(OpticsException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(CoarseAttenuatorSwitchStateRange)), null, true, null, null);

        protected abstract int CurrentCoarseAttenuatorSwitchState { get; }
        int IAcDeflectorHardwareCorrection.CurrentCoarseAttenuatorSwitchState =>
            COMUtils.Try(() => CurrentCoarseAttenuatorSwitchState, typeof(OpticsException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(CurrentCoarseAttenuatorSwitchState)), null, true, null, null);

        protected abstract IDictionary<AcDeflectorRegulator, double> GetCorrectionValues(int switchState);
        /// <summary>
        /// switchState is passed on unchanged; nothing here checks it against
        /// CoarseAttenuatorSwitchStateRange, so any such check is left to the subclass.
        /// </summary>
        IDictionary<AcDeflectorRegulator, double> IAcDeflectorHardwareCorrection.GetCorrectionValues(int switchState) =>
            COMUtils.Try(() => GetCorrectionValues(switchState), typeof(OpticsException),
                x => ErrorCodes.OverrideCOMMessage(x, nameof(GetCorrectionValues)), null, true, null, null);
        
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        /// <summary>
        /// The generic parameter, limited to reference types, gives subclasses the concrete device
        /// interface without casts.
        /// </summary>
        protected TIOMIAcDeflectorHardwareCorrection IOMAcDeflectorHardwareCorrection { get; }

        protected AcDeflectorHardwareCorrectionBase(IDisposeStack disposeStack, IPlatformAccess platformAccess,
            IInstrument instrument, TIOMIAcDeflectorHardwareCorrection iomAcDeflectorHardwareCorrection) :
            base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMAcDeflectorHardwareCorrection =
                iomAcDeflectorHardwareCorrection.ThrowWhenNull(nameof(iomAcDeflectorHardwareCorrection));
        }
    }
}
