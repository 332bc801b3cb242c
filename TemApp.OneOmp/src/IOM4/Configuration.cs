/*
 * Reports microscope configuration by reading the acquisition configuration object, the IOM
 * instrument, the registry and the outer Instrument. Most values are passed through CacheProperty.
 * EdxAvailable, EelsAvailable, ObjectiveLensType and HealthMonitoringAvailable are not, and are
 * recomputed or constant on each access. Enum values are converted by extension methods from the
 * IOM4 extensions namespace.
 */
using System;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4
{
    /// <summary>
    ///     Indicates Configuration details about the Microscope
    /// </summary>
    // ReSharper disable once UnusedType.Global
    public class Configuration : ConfigurationBase<IomComercialInfoRCW.IConfiguration>
    {
        /// <summary>
        /// Used only for the gun details in Feg and the vibration-isolation check.
        /// </summary>
        private IomCoreRCW.IInstrument4 IOMInstrument { get; }

        /// <summary>
        /// The version string is parsed with System.Version, which throws on text it cannot parse.
        /// </summary>
        protected override Version TemServerVersion => this.CacheProperty(() => new Version(this.IOMConfiguration.ServerVersion));

        protected override MicroscopeType ProductFamily => this.CacheProperty(() => this.IOMConfiguration.ProductFamily.ToOmpMicroscopeType());

        /// <summary>
        /// LowThroughput only when a sample loader is available but not fully automated; no loader
        /// or a fully automated one gives HighThroughput.
        /// </summary>
        protected override SystemType SystemType => this.CacheProperty(() => this.Instrument.SampleLoader.IsAvailable && !this.Instrument.SampleLoader.IsFullyAutomatedLoader ? SystemType.LowThroughput : SystemType.HighThroughput);

        protected override string ProductId => this.CacheProperty(() => this.IOMConfiguration.ProductId);

        protected override bool StemAvailable => this.CacheProperty(() => this.IOMConfiguration.StemAvailable);

        protected override bool ProbeCorrectorAvailable => this.CacheProperty(() => this.IOMConfiguration.ProbeCorrectorAvailable);

        protected override bool ImageCorrectorAvailable => this.CacheProperty(() => this.IOMConfiguration.ImageCorrectorAvailable);

        protected override bool FlucamAvailable => this.CacheProperty(() => this.IOMConfiguration.FluCamAvailable);

        protected override bool PhasePlateAvailable => this.CacheProperty(() => this.IOMConfiguration.PhasePlateAvailable);

        protected override bool AutomaticAperturesAvailable => this.CacheProperty(() => this.IOMConfiguration.AutomaticAperturesAvailable);

        protected override string ProductVersion => this.CacheProperty(() => this.IOMConfiguration.BuildVersion);

        protected override bool MonochromatorAvailable => this.CacheProperty(() => this.IOMConfiguration.MonochromatorAvailable);

        /// <summary>
        /// Both detector checks ask the outer Instrument's detector lists on each call.
        /// </summary>
        protected override bool EdxAvailable => this.Instrument.Detectors.EdxDetectors.Any();

        protected override bool EelsAvailable => this.Instrument.Detectors.EelsDetectors.Any();

        protected override FegType Feg => this.CacheProperty(() =>
                                                             {
                                                                 // Each step of the null-conditional chain, including
                                                                 // the As casts, can yield null. Any null falls back
                                                                 // to the configuration's FieldEmissionSourceType;
                                                                 // otherwise the gun's tip type decides.
                                                                 var fieldEmissionGun = this.IOMInstrument.Column?.Source?.As<IomGunRCW.ISource2>()?.Gun?.As<IomGunRCW.IFieldEmissionGun>()?.GunInfo?.As<IomGunRCW.IFieldEmissionGunInfo>();
                                                                 return fieldEmissionGun == null ? this.IOMConfiguration.FieldEmissionSourceType.ToOmpFegType() : fieldEmissionGun.TipType.ToOmpTipType();
                                                             });

        protected override CondenserLensSystem CondenserLensSystem => this.CacheProperty(() => this.IOMConfiguration.CondenserLensSystem.ToOmpCondenserLensSystem());

        protected override CompuStagePiezoConfiguration CompuStagePiezoConfiguration => this.CacheProperty(() => this.IOMConfiguration.CompuStagePiezoConfiguration.ToOmpCompuStagePiezoConfiguration());
        
        /// <summary>
        /// Always true, independent of the instrument.
        /// </summary>
        protected override bool HealthMonitoringAvailable => true;

        /// <summary>
        /// True when the IOM instrument exposes a vibration-isolation object.
        /// </summary>
        protected override bool IsIntegratedVibrationIsolationSystemConfigured => this.CacheProperty(() => this.IOMInstrument.IntegratedVibrationIsolationSystem != null);

        protected override bool AutomatedCryoBoxAvailable => this.CacheProperty(() => this.IOMConfiguration.AutomatedCryoBoxAvailable);

        protected override bool AutoloaderAvailable => this.CacheProperty(() => this.IOMConfiguration.AutoloaderAvailable);

        protected override string InstrumentSerial => this.CacheProperty(() => this.IOMConfiguration.InstrumentSerial);

        /// <summary>
        /// Delegates to the outer Instrument's optics on every access.
        /// </summary>
        protected override ObjectiveLensType ObjectiveLensType => this.Instrument.Column.Optics.ObjectiveLensType;

        protected override bool IsLorentzModeAvailable => this.CacheProperty(() => this.IOMConfiguration.LorentzModeAvailable);

        /// <summary>
        /// Reads the same configuration flag as MonochromatorAvailable.
        /// </summary>
        protected override bool IsMonochromatorAvailable => this.CacheProperty(() => this.IOMConfiguration.MonochromatorAvailable);

        protected override StageType StageType => this.CacheProperty(() =>
                                                                     {
                                                                         // The stage type comes from the server registry, not
                                                                         // the acquisition configuration.
                                                                         var registryReader = new ServerRegistryReader();
                                                                         return registryReader.IsSmartStageAvailable() ? StageType.SmartStage : StageType.Classic;
                                                                     });

        protected override bool EftemAvailable => this.CacheProperty(() => this.IOMConfiguration.EftemAvailable);

        public Configuration(IDisposeStack disposeStack, IInstrument instrument, IomCoreRCW.IInstrument4 iomInstrument, IomComercialInfoRCW.IConfiguration iomConfiguration)
            : base(disposeStack, instrument, iomConfiguration)
        {
            // The instrument is checked with ThrowWhenNull before it is stored.
            this.IOMInstrument = iomInstrument.ThrowWhenNull(nameof(iomInstrument));
        }
    }
}
