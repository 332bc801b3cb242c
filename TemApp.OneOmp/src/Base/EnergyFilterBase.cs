/*
 * Adapts a device-specific energy filter handle, plus an optional slit handle, to the
 * IEnergyFilter interface. Subclasses supply every reading, setting and action through protected
 * abstract members. The explicit interface members here forward to those members inside
 * COMUtils.Try, passing EnergyFilterException as the exception type and
 * ErrorCodes.OverrideCOMMessage as the message wrapper. Slit members first check the slit handle
 * and throw a fixed EnergyFilterException when it is null, so a subclass is never asked about a
 * slit that is absent. Two static helpers pick a drift tube setting for a requested voltage and
 * turn a name string into an EnergyFilterType.
 */
using System;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Both type parameters must be reference types; the slit handle may be null, and null means
    /// the instrument offers no slit.
    /// </summary>
    public abstract class EnergyFilterBase<TIOMIEnergyFilter, TIOMIEnergyFilterSlit> : CacheableModel, IEnergyFilter
        where TIOMIEnergyFilter : class
        where TIOMIEnergyFilterSlit : class
    {
        /// <summary>
        /// Message thrown by ThrowWhenSlitIsNull; slit operations report the missing slit with this
        /// text.
        /// </summary>
        protected const string SlitNotAvailable = "The Slit is not available.";

        /// <summary>
        /// Read again on every slit call rather than cached, so a subclass may return null at any
        /// time to mark the slit as absent.
        /// </summary>
        protected abstract TIOMIEnergyFilterSlit IOMEnergyFilterSlit { get; }

        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIEnergyFilter IOMEnergyFilter { get; }

        protected abstract bool IsSlitInserted { get; }
        protected abstract bool IsSlitAvailable { get; }
        protected abstract bool IsDriftTubeSupported { get; }
        protected abstract double SlitWidth { get; set; }
        protected abstract System.Collections.Generic.IEnumerable<EnergyFilterMode> SupportedModes { get; }
        protected abstract EnergyFilterMode Mode { get; set; }
        protected abstract double PrismEnergyShift { get; set; }
        protected abstract double HighTensionOffset { get; set; }
        protected abstract double DriftTubeVoltage { get; set; }
        protected abstract double AdjustVoltage { get; set; }
        protected abstract EnergyFilterType Type { get; }
        protected abstract EnergyFilterStatus Status { get; }
        protected abstract System.Collections.Generic.IEnumerable<IEnergyFilterDriftTubeSettings> DriftTubeSettings { get; }
        protected abstract System.Collections.Generic.IEnumerable<string> SupportedApertures { get; }
        protected abstract string Name { get; }

        /// <summary>
        /// Each dependency goes through ThrowWhenNull with its parameter name before it is stored;
        /// the slit handle is not passed in here but comes from the abstract IOMEnergyFilterSlit
        /// property.
        /// </summary>
        protected EnergyFilterBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIEnergyFilter iomEnergyFilter) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMEnergyFilter = iomEnergyFilter.ThrowWhenNull(nameof(iomEnergyFilter));
        }

        protected abstract void InsertSlit();

        protected abstract void RetractSlit();

        protected abstract RangeData<double> GetPrismEnergyShiftRange();

        protected abstract bool IsPropertySupported(EnergyFilterProperty prop);

        protected abstract RangeData<double> GetHighTensionOffsetRange();

        protected abstract RangeData<double> GetSlitWidthRange();

        /// <summary>
        /// Finds the setting for a requested voltage in two passes, tolerance match first and range
        /// match second, and throws when neither finds one. The returned object is the collection's
        /// own entry and may be changed in place. Example: entries A (Value 100, range 50 to 150)
        /// and B (Value 200, range 150 to 250), request 120, tolerance under 20: no tolerance
        /// match, A matches by range, A.Value becomes 120, and A is returned.
        /// </summary>
        protected static IEnergyFilterDriftTubeSettings GetNewDriftTubeVoltageSetting(System.Collections.Generic.ICollection<IEnergyFilterDriftTubeSettings> driftTubeSettings, double value)
        {
            IEnergyFilterDriftTubeSettings toSet = null;

            //Trying to match value with tolerance
            foreach (var driftTubeSetting in driftTubeSettings)
            {
                // The loop does not stop at the first hit, so if several entries lie within
                // tolerance, the last one in enumeration order wins.
                if (Math.Abs(driftTubeSetting.Value - value) < Constants.EnergyFilterVoltageTolerance)
                {
                    toSet = driftTubeSetting;
                }
            }

            if (toSet == null)
            {
                foreach (var driftTubeSetting in driftTubeSettings)
                {
                    // Both bounds are exclusive, so a request exactly at a range edge, say 150
                    // above, matches only if it is within tolerance of some Value; otherwise the
                    // method throws.
                    if (driftTubeSetting.RangeMin < value && driftTubeSetting.RangeMax > value)
                    {
                        toSet = driftTubeSetting;
                    }
                }
            }

            if (toSet == null)
            {
                throw new EnergyFilterException("Error retrieving DriftTubeVoltage. Invalid argument");
            }

            // A tolerance match never gets past this check, so its Value stays unchanged; only a
            // range match overwrites Value with the requested voltage.
            if (Math.Abs(toSet.Value - value) > Constants.EnergyFilterVoltageTolerance)
            {
                toSet.Value = value;
            }

            return toSet;
        }

        /// <summary>
        /// A null or empty name returns 0, the enum's default value, without calling
        /// NameAttribute.ToEnum.
        /// </summary>
        protected static EnergyFilterType ToEnergyFilterType(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                return NameAttribute.ToEnum<EnergyFilterType>(name, true);
            }

            return 0;
        }

        /// <summary>
        /// Runs outside COMUtils.Try in every caller, so its exception keeps the SlitNotAvailable
        /// text and never goes through the message wrapper.
        /// </summary>
        private void ThrowWhenSlitIsNull()
        {
            if (IOMEnergyFilterSlit == null)
            {
                throw new EnergyFilterException(SlitNotAvailable);
            }
        }

        #region Implementation of IEnergyFilter

        #region Implementation of IEnergyFilter

        /// <summary>
        /// Each interface member follows this pattern: the abstract member is called inside a
        /// lambda or method group, so COMUtils.Try sees every call the subclass makes.
        /// </summary>
        string IEnergyFilter.Name => COMUtils.Try(() => Name, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        /// <summary>
        /// Unlike the other slit members, this one does not throw when the slit handle is null; it
        /// returns false and never calls the subclass.
        /// </summary>
        bool IEnergyFilter.IsSlitAvailable => IOMEnergyFilterSlit != null && COMUtils.Try(() => IsSlitAvailable, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        bool IEnergyFilter.IsSlitInserted
        {
            get
            {
                // The guard comes first, so IsSlitInserted is only evaluated when a slit handle
                // exists.
                ThrowWhenSlitIsNull();
                return COMUtils.Try(() => IsSlitInserted, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            }
        }

        bool IEnergyFilter.IsDriftTubeSupported => COMUtils.Try(() => IsDriftTubeSupported, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        double IEnergyFilter.SlitWidth
        {
            get
            {
                ThrowWhenSlitIsNull();
                return COMUtils.Try(() => SlitWidth, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            }
            set
            {
                // Setting the width needs a slit handle too; the value reaches the subclass only
                // after the guard passes.
                ThrowWhenSlitIsNull();
                COMUtils.Try(() => SlitWidth = value, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            }
        }

        /// <summary>
        /// ToArray runs inside the lambda, so an error raised while enumerating a lazy sequence
        /// also goes through COMUtils.Try.
        /// </summary>
        EnergyFilterMode[] IEnergyFilter.SupportedModes => COMUtils.Try(() => SupportedModes.ToArray(), exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        EnergyFilterMode IEnergyFilter.Mode
        {
            get => COMUtils.Try(() => Mode, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            set => COMUtils.Try(() => Mode = value, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        double IEnergyFilter.PrismEnergyShift
        {
            get => COMUtils.Try(() => PrismEnergyShift, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            set => COMUtils.Try(() => PrismEnergyShift = value, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        double IEnergyFilter.HighTensionOffset
        {
            get => COMUtils.Try(() => HighTensionOffset, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            set => COMUtils.Try(() => HighTensionOffset = value, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        double IEnergyFilter.DriftTubeVoltage
        {
            get => COMUtils.Try(() => DriftTubeVoltage, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            set => COMUtils.Try(() => DriftTubeVoltage = value, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        double IEnergyFilter.AdjustVoltage
        {
            get => COMUtils.Try(() => AdjustVoltage, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            set => COMUtils.Try(() => AdjustVoltage = value, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        EnergyFilterType IEnergyFilter.Type => COMUtils.Try(() => Type, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        EnergyFilterStatus IEnergyFilter.Status => COMUtils.Try(() => Status, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        /// <summary>
        /// Same as SupportedModes: the sequence is turned into an array inside the Try, and the
        /// caller gets that array.
        /// </summary>
        IEnergyFilterDriftTubeSettings[] IEnergyFilter.DriftTubeSettings => COMUtils.Try(() => DriftTubeSettings.ToArray(), exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        string[] IEnergyFilter.SupportedApertures => COMUtils.Try(() => SupportedApertures.ToArray(), exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));

        /// <summary>
        /// The guard comes before the subclass's InsertSlit, so a missing slit fails the same way
        /// on every implementation.
        /// </summary>
        void IEnergyFilter.InsertSlit()
        {
            ThrowWhenSlitIsNull();
            COMUtils.Try(InsertSlit, exType: typeof(EnergyFilterException),
                messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        /// <summary>
        /// Same order as InsertSlit: the null guard first, then the wrapped call to the subclass.
        /// </summary>
        void IEnergyFilter.RetractSlit()
        {
            ThrowWhenSlitIsNull();
            COMUtils.Try(RetractSlit, exType: typeof(EnergyFilterException),
                messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        /// <summary>
        /// Prism shift is not a slit property, so there is no slit guard here, even when the slit
        /// handle is null.
        /// </summary>
        RangeData<double> IEnergyFilter.GetPrismEnergyShiftRange()
        {
            return COMUtils.Try(GetPrismEnergyShiftRange, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        bool IEnergyFilter.IsPropertySupported(EnergyFilterProperty prop)
        {
            return COMUtils.Try(() => IsPropertySupported(prop), exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        /// <summary>
        /// Out-parameter form of the range call; it unpacks Minimum and Maximum from the same
        /// abstract method the RangeData overload uses.
        /// </summary>
        void IEnergyFilter.GetHighTensionOffsetRange(out double min, out double max)
        {
            var result = COMUtils.Try(GetHighTensionOffsetRange, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            min = result.Minimum;
            max = result.Maximum;
        }

        RangeData<double> IEnergyFilter.GetHighTensionOffsetRange()
        {
            return COMUtils.Try(GetHighTensionOffsetRange, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        /// <summary>
        /// The slit guard applies to both GetSlitWidthRange overloads, so neither one reaches the
        /// subclass without a slit handle.
        /// </summary>
        void IEnergyFilter.GetSlitWidthRange(out double min, out double max)
        {
            ThrowWhenSlitIsNull();
            var result = COMUtils.Try(GetSlitWidthRange, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
            min = result.Minimum;
            max = result.Maximum;
        }

        RangeData<double> IEnergyFilter.GetSlitWidthRange()
        {
            ThrowWhenSlitIsNull();
            return COMUtils.Try(GetSlitWidthRange, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        protected abstract string GetSelectedApertureName();

        protected abstract void SelectAperture(string name);

        string IEnergyFilter.GetSelectedApertureName()
        {
            return COMUtils.Try(GetSelectedApertureName, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        /// <summary>
        /// The aperture name is passed to the subclass as given, with no check of its own against
        /// SupportedApertures.
        /// </summary>
        void IEnergyFilter.SelectAperture(string name)
        {
            // The braces make the lambda a statement body that returns nothing, so the void
            // SelectAperture call is wrapped as an action.
            COMUtils.Try(() => { SelectAperture(name); }, exType: typeof(EnergyFilterException), messageWrapper: x => ErrorCodes.OverrideCOMMessage(x));
        }

        #endregion

        #endregion
    }
}
