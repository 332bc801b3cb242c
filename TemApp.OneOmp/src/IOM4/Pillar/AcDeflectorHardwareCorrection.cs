/*
 * Exposes the AC deflector hardware corrections, which are stored per coarse attenuator switch
 * state, to the base class. The switch range and current switch come from the underlying object's
 * unsigned indices cast to int. GetCorrectionValues converts a switch state back to uint, fetches
 * the correction data for that index and maps eight deflector channels onto regulator keys.
 */
namespace TemApp.OneOmp.IOM4.Pillar
{
    using System.Collections.Generic;

    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Types;
    using IomOpticsAlignmentsRCW;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Base;
    using TemApp.OneOmp.Interfaces;

    public class AcDeflectorHardwareCorrection : AcDeflectorHardwareCorrectionBase<IAcDeflectorHardwareCorrection2>
    {
        /// <summary>
        /// A new Range is built from the hardware minimum and maximum indices on every read;
        /// nothing is stored here.
        /// </summary>
        protected override Range CoarseAttenuatorSwitchStateRange => new Range((int)IOMAcDeflectorHardwareCorrection.MinimumCoarseAttenuatorSwitchIndex, (int)IOMAcDeflectorHardwareCorrection.MaximumCoarseAttenuatorSwitchIndex);

        protected override int CurrentCoarseAttenuatorSwitchState => (int)IOMAcDeflectorHardwareCorrection.CurrentCoarseAttenuatorSwitchIndex;

        public AcDeflectorHardwareCorrection(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IAcDeflectorHardwareCorrection2 iomAcDeflectorHardwareCorrection)
            : base(disposeStack, platformAccess, instrument, iomAcDeflectorHardwareCorrection)
        {
        }

        /// <summary>
        /// Each call returns a new dictionary with exactly eight entries: X and Y tilt, shift,
        /// astigmatism and second-stage beam shift. A negative switchState wraps when cast to uint;
        /// for example, -1 becomes 4294967295.
        /// </summary>
        protected override IDictionary<AcDeflectorRegulator, double> GetCorrectionValues(int switchState)
        {
            var ret = new Dictionary<AcDeflectorRegulator, double>();

            var correctionDataOffsetForSwitchState =
                IOMAcDeflectorHardwareCorrection.get_CorrectionsForSpecificCoarseAttenuatorSwitchIndex((uint)switchState);

            // Tilt is read from the plain scan channels, while shift below is read from the
            // beam-shift scan channels.
            ret.Add(AcDeflectorRegulator.XTilt, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eScanX));
            ret.Add(AcDeflectorRegulator.YTilt, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eScanY));

            ret.Add(AcDeflectorRegulator.XShift, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eBsScanX));
            ret.Add(AcDeflectorRegulator.YShift, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eBsScanY));

            ret.Add(AcDeflectorRegulator.XAstigmatism, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eAstigmatismX));
            ret.Add(AcDeflectorRegulator.YAstigmatism, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eAstigmatismY));

            // Second-stage beam shift is read from the second beam-shift scan channels; adding a
            // regulator twice would throw from Dictionary.Add.
            ret.Add(AcDeflectorRegulator.XSecondStageBeamShift, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eBsScan2X));
            ret.Add(AcDeflectorRegulator.YSecondStageBeamShift, correctionDataOffsetForSwitchState.get_CorrectionValue(enAcDeflector.eBsScan2Y));

            return ret;
        }
    }
}
