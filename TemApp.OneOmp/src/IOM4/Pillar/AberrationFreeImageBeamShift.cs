/*
 * Adapts the optics object's aberration-free image beam shift (AFIS) to the base class's enable,
 * calibration and permission checks. The constructor casts the optics object to the alignment and
 * AFIS interfaces. If the events interface is present, it also subscribes so that enabled-state
 * changes reported by the optics are forwarded through RaiseIsEnabledChanged, and the
 * subscription's lifetime goes to the dispose stack. Enable and Disable check IsEnabled first, so
 * the hardware is only called when the state would change. Calibration is judged from the
 * astigmatism correction conversion matrix, and permission comes from an app setting that defaults
 * to allowed.
 */
namespace TemApp.OneOmp.IOM4.Pillar
{
    using Rendario;
    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Common.gen;
    using Rendario.SharedObjects;
    using IomOpticsAlignmentsRCW;
    using IomOpticsRCW;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Base;
    using TemApp.OneOmp.Interfaces;

    public class AberrationFreeImageBeamShift : AberrationFreeImageBeamShiftBase<IOptics3>
    {
        private IConfigHelper ConfigHelper { get; }

        protected IOpticsAlignments3 IOMOpticsAlignments3 { get; }

        protected IAberrationFreeImageBeamShift2 IOMIAberrationFreeImageBeamShift2 { get; }

        protected override bool IsEnabled => IOMIAberrationFreeImageBeamShift2.IsEnabled;

        /// <summary>
        /// Calibrated means at least one of the four conversion matrix elements compares as
        /// non-zero; an all-zero matrix reads as uncalibrated.
        /// </summary>
        protected override bool IsCalibrated => ContainsNonZeroElements(IOMOpticsAlignments3.AstigmatismCorrectionConversionMatrix);

        /// <summary>
        /// The config lookup is handed to CacheProperty under the key "IsAllowed" instead of being
        /// called directly.
        /// </summary>
        protected override bool IsAllowed => CacheProperty(IsAfisEnabledByConfig, nameof(IsAllowed));

        public AberrationFreeImageBeamShift(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IConfigHelper configHelper,
            IOptics3 iomOptics)
            : base(disposeStack, platformAccess, instrument, iomOptics)
        {
            ConfigHelper = configHelper;
            IOMOpticsAlignments3 = IOMOptics.Alignments.As<IOpticsAlignments3>();
            IOMIAberrationFreeImageBeamShift2 = IOMOptics.AberrationFreeImageBeamShift.As<IAberrationFreeImageBeamShift2>();

            var iomIAberrationFreeImageBeamShiftEvents =
                iomOptics.AberrationFreeImageBeamShift.As<IAberrationFreeImageBeamShiftEvents_Event>();
            // Without the events interface the constructor logs a warning and returns before
            // subscribing. The object still works, but hardware-side enable changes are then never
            // raised.
            if (iomIAberrationFreeImageBeamShiftEvents == null)
            {
                Log.Developer2.Warning("IOMIAberrationFreeImageBeamShiftEvents is not supported.");
                return;
            }

            SubscribeToEvents(iomIAberrationFreeImageBeamShiftEvents);
        }

        protected override void Enable()
        {
            // The early return makes a repeated Enable a no-op, with no hardware call and no log
            // line.
            if (IsEnabled)
            {
                return;
            }

            IOMIAberrationFreeImageBeamShift2.Enable();

            Log.Developer2.Information($"Enabled AFIS");
        }

        protected override void Disable()
        {
            // Mirrors Enable: an already disabled AFIS causes neither a hardware call nor a log
            // entry.
            if (!IsEnabled)
            {
                return;
            }

            IOMIAberrationFreeImageBeamShift2.Disable();

            Log.Developer2.Information($"Disabled AFIS");
        }

        private void SubscribeToEvents(IAberrationFreeImageBeamShiftEvents_Event events)
        {
            // Both the subscribe and unsubscribe lambdas go to Associate, and its result is pushed
            // onto DisposeStack, which owns the subscription from then on.
            DisposeStack.Push(
                events.Associate(
                    hostEvents: x => x.IsEnabledChanged += OnIsEnabledChanged,
                    hostEventHandlers: x => x.IsEnabledChanged -= OnIsEnabledChanged));
        }

        private void OnIsEnabledChanged(bool isEnabled)
        {
            RaiseIsEnabledChanged(isEnabled);
        }

        /// <summary>
        /// Each element is compared with zero through RangeComparer.Compare, and one non-zero
        /// result is enough. For example, A11=0, A12=0, A21=0.5, A22=0 gives true.
        /// </summary>
        private static bool ContainsNonZeroElements(ITransformationMatrix2D matrix)
        {
            return
                RangeComparer.Compare(matrix.A11, 0) != 0 ||
                RangeComparer.Compare(matrix.A12, 0) != 0 ||
                RangeComparer.Compare(matrix.A21, 0) != 0 ||
                RangeComparer.Compare(matrix.A22, 0) != 0;
        }

        private bool IsAfisEnabledByConfig()
        {
            var ret = ConfigHelper.GetBoolFromAppSettings(Constants.AppSettingsAfisEnabledConfigKey);
            // A null result falls back to true, so AFIS is allowed unless the setting yields
            // false.
            return ret ?? true;
        }
    }
}
