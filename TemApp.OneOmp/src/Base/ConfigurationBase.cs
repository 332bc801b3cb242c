/*
 * Exposes a fixed set of instrument configuration values through IConfiguration, while every value
 * itself comes from a derived class. Each value is declared as a protected abstract property;
 * ProductName is the exception, being virtual with a default. The matching explicit IConfiguration
 * member reads that property inside COMUtils.Try, passing typeof(OmpException) and a callback that
 * gives the caught exception and the property's name to ErrorCodes.OverrideCOMMessage. The
 * constructor stores the instrument and the typed IOM configuration object, both null-checked, for
 * derived getters to draw on. Because the interface members are explicit, callers reach these
 * values only through an IConfiguration reference.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// TIOMIConfiguration is limited to reference types; a derived class chooses the concrete IOM
    /// configuration type and can answer the abstract properties below from IOMConfiguration and
    /// Instrument.
    /// </summary>
    public abstract class ConfigurationBase<TIOMIConfiguration> : CacheableModel, IConfiguration where TIOMIConfiguration : class
    {
        #region Protected Properties
        /// <summary>
        /// Gets the <see cref="IInstrument"/> object.
        /// </summary>
        protected IInstrument Instrument { get; }
        /// <summary>
        /// Gets the <see cref="TIOMIConfiguration"/> object.
        /// </summary>
        protected TIOMIConfiguration IOMConfiguration { get; }
        #endregion
        #region Protected Abstract Properties
        /// <summary>
        /// Each abstract property is read only by its explicit IConfiguration counterpart, so an
        /// override always runs inside the lambda given to COMUtils.Try rather than being called
        /// straight by a consumer.
        /// </summary>
        protected abstract Version TemServerVersion { get; }

        protected abstract MicroscopeType ProductFamily { get; }

        protected abstract SystemType SystemType { get; }

        protected abstract string ProductId { get; }

        protected abstract bool StemAvailable { get; }

        protected abstract bool ProbeCorrectorAvailable { get; }

        protected abstract bool ImageCorrectorAvailable { get; }

        protected abstract bool FlucamAvailable { get; }

        protected abstract bool PhasePlateAvailable { get; }

        protected abstract bool AutomaticAperturesAvailable { get; }

        protected abstract string ProductVersion { get; }

        /// <summary>
        /// Separate from IsMonochromatorAvailable further down; each backs its own IConfiguration
        /// member, so a derived class must implement both.
        /// </summary>
        protected abstract bool MonochromatorAvailable { get; }

        protected abstract bool EdxAvailable { get; }

        protected abstract bool EelsAvailable { get; }

        protected abstract FegType Feg { get; }

        protected abstract CondenserLensSystem CondenserLensSystem { get; }

        protected abstract CompuStagePiezoConfiguration CompuStagePiezoConfiguration { get; }

        protected abstract bool HealthMonitoringAvailable { get; }

        protected abstract bool IsIntegratedVibrationIsolationSystemConfigured { get; }

        protected abstract bool AutomatedCryoBoxAvailable { get; }

        protected abstract bool AutoloaderAvailable { get; }

        protected abstract string InstrumentSerial { get; }

        protected abstract ObjectiveLensType ObjectiveLensType { get; }

        protected abstract bool IsLorentzModeAvailable { get; }

        protected abstract bool IsMonochromatorAvailable { get; }

        protected abstract StageType StageType { get; }

        protected abstract bool EftemAvailable { get; }
        #endregion
        #region Protected Virtual Properties
        /// <summary>
        /// The default returns Environment.MachineName, the name of the computer running this
        /// process, rather than anything read from the instrument or IOM configuration; derived
        /// classes may override it.
        /// </summary>
        protected virtual string ProductName
        {
            get { return Environment.MachineName; }
        }
        #endregion
        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationBase{TIOMIConfiguration}"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose disposeStack object.</param>
        protected ConfigurationBase(IDisposeStack disposeStack, IInstrument instrument, TIOMIConfiguration iomConfiguration)
            : base(disposeStack)
        {
            // ThrowWhenNull's result is what gets assigned, so each check and its assignment
            // happen in one step, instrument before iomConfiguration; disposeStack is handed to
            // CacheableModel unchecked here.
            Instrument = instrument.ThrowWhenNull("instrument");
            IOMConfiguration = iomConfiguration.ThrowWhenNull("iomConfiguration");
        }
        #endregion

        #region Interface IConfiguration
        /// <summary>
        /// Every IConfiguration member below has this shape: the protected property is read inside
        /// a lambda so COMUtils.Try performs the read itself, with OmpException as the exception
        /// type and nameof supplying the property name that OverrideCOMMessage receives.
        /// </summary>
        Version IConfiguration.TemServerVersion
        {
            get
            {
                // nameof(TemServerVersion) becomes the string "TemServerVersion" and follows the
                // property if it is renamed.
                return COMUtils.Try(() => TemServerVersion, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(TemServerVersion)));
            }
        }
        MicroscopeType IConfiguration.ProductFamily
        {
            get
            {
                return COMUtils.Try(() => ProductFamily, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProductFamily)));
            }
        }
        /// <summary>
        /// Forwards to the virtual ProductName, so an override in a derived class replaces the
        /// machine-name default here as well.
        /// </summary>
        string IConfiguration.ProductName
        {
            get
            {
                return COMUtils.Try(() => ProductName, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProductName)));
            }
        }
        string IConfiguration.ProductId
        {
            get
            {
                return COMUtils.Try(() => ProductId, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProductId)));
            }
        }

        /// <summary>
        /// Boolean members get no fallback value from this class when a read fails; what the caller
        /// receives then depends entirely on COMUtils.Try.
        /// </summary>
        bool IConfiguration.StemAvailable
        {
            get
            {
                return COMUtils.Try(() => StemAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StemAvailable)));
            }
        }
        bool IConfiguration.ProbeCorrectorAvailable
        {
            get
            {
                return COMUtils.Try(() => ProbeCorrectorAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProbeCorrectorAvailable)));
            }
        }
        bool IConfiguration.ImageCorrectorAvailable
        {
            get
            {
                return COMUtils.Try(() => ImageCorrectorAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ImageCorrectorAvailable)));
            }
        }
        bool IConfiguration.FlucamAvailable
        {
            get
            {
                return COMUtils.Try(() => FlucamAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(FlucamAvailable)));
            }
        }
        bool IConfiguration.PhasePlateAvailable
        {
            get
            {
                return COMUtils.Try(() => PhasePlateAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(PhasePlateAvailable)));
            }
        }
        bool IConfiguration.AutomaticAperturesAvailable
        {
            get
            {
                return COMUtils.Try(() => AutomaticAperturesAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AutomaticAperturesAvailable)));
            }
        }
        string IConfiguration.ProductVersion
        {
            get
            {
                return COMUtils.Try(() => ProductVersion, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ProductVersion)));
            }
        }
        /// <summary>
        /// Reads MonochromatorAvailable; IsMonochromatorAvailable below is a different interface
        /// member backed by a different abstract property.
        /// </summary>
        bool IConfiguration.MonochromatorAvailable
        {
            get
            {
                return COMUtils.Try(() => MonochromatorAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(MonochromatorAvailable)));
            }
        }
        bool IConfiguration.EdxAvailable
        {
            get
            {
                return COMUtils.Try(() => EdxAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(EdxAvailable)));
            }
        }
        bool IConfiguration.EelsAvailable
        {
            get
            {
                return COMUtils.Try(() => EelsAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(EelsAvailable)));
            }
        }
        FegType IConfiguration.Feg
        {
            get
            {
                return COMUtils.Try(() => Feg, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(Feg)));
            }
        }
        CondenserLensSystem IConfiguration.CondenserLensSystem
        {
            get
            {
                return COMUtils.Try(() => CondenserLensSystem, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CondenserLensSystem)));
            }
        }
        CompuStagePiezoConfiguration IConfiguration.CompuStagePiezoConfiguration
        {
            get
            {
                return COMUtils.Try(() => CompuStagePiezoConfiguration, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(CompuStagePiezoConfiguration)));
            }
        }
        bool IConfiguration.HealthMonitoringAvailable
        {
            get
            {
                return COMUtils.Try(() => HealthMonitoringAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(HealthMonitoringAvailable)));
            }
        }
        bool IConfiguration.IsIntegratedVibrationIsolationSystemConfigured
        {
            get
            {
                return COMUtils.Try(() => IsIntegratedVibrationIsolationSystemConfigured, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsIntegratedVibrationIsolationSystemConfigured)));
            }
        }
        bool IConfiguration.AutomatedCryoBoxAvailable
        {
            get
            {
                return COMUtils.Try(() => AutomatedCryoBoxAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AutomatedCryoBoxAvailable)));
            }
        }
        bool IConfiguration.AutoloaderAvailable
        {
            get
            {
                return COMUtils.Try(() => AutoloaderAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(AutoloaderAvailable)));
            }
        }
        string IConfiguration.InstrumentSerial
        {
            get
            {
                return COMUtils.Try(() => InstrumentSerial, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(InstrumentSerial)));
            }
        }
        ObjectiveLensType IConfiguration.ObjectiveLensType
        {
            get
            {
                return COMUtils.Try(() => ObjectiveLensType, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(ObjectiveLensType)));                
            }
        }
        bool IConfiguration.IsLorentzModeAvailable
        {
            get
            {
                return COMUtils.Try(() => IsLorentzModeAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsLorentzModeAvailable)));
            }
        }
        /// <summary>
        /// Reads IsMonochromatorAvailable, not MonochromatorAvailable; the two are independent, and
        /// each override answers only its own member.
        /// </summary>
        bool IConfiguration.IsMonochromatorAvailable
        {
            get
            {
                return COMUtils.Try(() => IsMonochromatorAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(IsMonochromatorAvailable)));
            }
        }
        StageType IConfiguration.StageType
        {
            get
            {
                return COMUtils.Try(() => StageType, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(StageType)));
            }
        }
        /// <summary>
        /// SystemType is implemented here although declared near the top; the order of explicit
        /// implementations has no effect on behaviour.
        /// </summary>
        SystemType IConfiguration.SystemType
        {
            get
            {
                return COMUtils.Try(() => SystemType, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(SystemType)));
            }
        }
        /// <summary>
        /// Adding an IConfiguration member means adding both an abstract property above and a
        /// wrapper here that keeps typeof(OmpException) and a nameof of the matching property.
        /// </summary>
        bool IConfiguration.EftemAvailable
        {
            get
            {
                return COMUtils.Try(() => EftemAvailable, typeof(OmpException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(EftemAvailable)));
            }
        }
        #endregion
    }
}
