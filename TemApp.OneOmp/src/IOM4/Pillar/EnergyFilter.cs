/*
 * Adapts two generations of the instrument's energy filter interface to the shared energy filter
 * base class: EnergyFilter wraps IOM.IEnergyFilter and EnergyFilter4 wraps IOM.IEnergyFilter4.
 * Each overrides the same abstract members, and each override reads or writes the IOM object
 * directly, converting enums, drift tube settings and ranges through extension methods. The two
 * classes share their logic except where the newer interface differs. EnergyFilter4 reaches the
 * slit through an As cast, uses GetWidth and SetWidth for slit width, and sets the mode with a
 * start call followed by a wait call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;

namespace TemApp.OneOmp.IOM4.Pillar
{
    #region COM Class : Pillar implementation of IEnergyFilter

    /// <summary>
    /// Adapter over IOM.IEnergyFilter. The slit object is read from the filter's Slit property on
    /// every access, so no slit reference is held between calls.
    /// </summary>
    public class EnergyFilter : EnergyFilterBase<IOM.IEnergyFilter, IOM.IEnergyFilterSlit>
    {
        #region Overriden Properties
        #region Abstract Properties for Derived classes
        protected override IOM.IEnergyFilterSlit IOMEnergyFilterSlit
        {
            get
            {
                return IOMEnergyFilter.Slit;
            }
        }

        protected override string Name
        {
            // Name, Type and SupportedApertures go through the base class's CacheProperty, while
            // the remaining reads query the IOM object on every access.
            get { return CacheProperty<string>(() => IOMEnergyFilter.Name); }
        }

        protected override bool IsSlitAvailable
        {
            get { return IOMEnergyFilterSlit.IsAvailable(); }
        }

        protected override bool IsSlitInserted
        {
            get { return IOMEnergyFilterSlit.IsInserted(); }
        }

        protected override double SlitWidth
        {
            get { return IOMEnergyFilterSlit.Width; }
            set { IOMEnergyFilterSlit.Width = value; }
        }

        protected override IEnumerable<EnergyFilterMode> SupportedModes
        {
            // ToList materializes the converted modes, so callers get a fixed list rather than a
            // projection that re-reads the IOM collection each time it is enumerated.
            get { return IOMEnergyFilter.SupportedModes.Select(x => x.ToOmpEnergyFilterMode()).ToList(); }
        }

        protected override EnergyFilterMode Mode
        {
            get { return IOMEnergyFilter.Mode.ToOmpEnergyFilterMode(); }
            set { IOMEnergyFilter.Mode = (value).ToIomEnergyFilterMode(); }
        }

        protected override double PrismEnergyShift
        {
            get { return IOMEnergyFilter.PrismEnergyShift; }
            set { IOMEnergyFilter.PrismEnergyShift = value; }
        }

        /// <summary>
        /// Exposed as HighTensionOffset but backed by the IOM HighTensionEnergyShift property; the
        /// value passes through unchanged in both directions.
        /// </summary>
        protected override double HighTensionOffset
        {
            get { return IOMEnergyFilter.HighTensionEnergyShift; }
            set { IOMEnergyFilter.HighTensionEnergyShift = value; }
        }

        protected override bool IsDriftTubeSupported
        {
            // A null DriftTubeSettings collection counts as zero entries, so drift tube support is
            // reported only when the IOM object lists at least one setting.
            get { return (IOMEnergyFilter.DriftTubeSettings?.Count ?? 0) > 0; } 
        }

        protected override double DriftTubeVoltage
        {
            get
            {
                // When the support provider rejects drift tube voltage, reads return 0.0 and
                // writes are dropped without error, so a 0.0 read here may mean the property is
                // unsupported.
                if (!IsPropertySupported(EnergyFilterProperty.DriftTubeVoltage))
                {
                    return 0.0;
                }
                return IOMEnergyFilter.ActiveDriftTubeSetting.Value;
            }
            set
            {
                if (!IsPropertySupported(EnergyFilterProperty.DriftTubeVoltage))
                {
                    return;
                }
                // The base class chooses the setting for the requested voltage from a fresh list
                // of current settings. Its IOMSource must be an IOM.EnergyFilterDriftTubeSetting,
                // or the cast below throws InvalidCastException. The voltage is copied onto that
                // IOM object before it is made active, so the filter receives the setting with the
                // new value already in place.
                var setting = GetNewDriftTubeVoltageSetting(DriftTubeSettings.ToList(), value);
                var iomSetting = (IOM.EnergyFilterDriftTubeSetting)setting.IOMSource;
                iomSetting.Value = setting.Value;
                IOMEnergyFilter.ActiveDriftTubeSetting = iomSetting;
            }
        }

        protected override double AdjustVoltage
        {
            // AdjustVoltage maps to the Value of the zero loss peak calibration object, and the
            // setter writes into that same object.
            get { return IOMEnergyFilter.ZeroLossPeakCalibration.Value; }
            set { IOMEnergyFilter.ZeroLossPeakCalibration.Value = value; }
        }

        protected override EnergyFilterType Type
        {
            // The filter type is derived from the IOM name by ToEnergyFilterType rather than read
            // as a separate property.
            get { return CacheProperty(()=> ToEnergyFilterType(IOMEnergyFilter.Name)); }
        }

        protected override EnergyFilterStatus Status
        {
            // Only two states are reported: Ready when the IOM filter says it is available, and
            // NotReady otherwise.
            get { return IOMEnergyFilter.IsAvailable() ? EnergyFilterStatus.Ready : EnergyFilterStatus.NotReady; }
        }

        protected override IEnumerable<IEnergyFilterDriftTubeSettings>  DriftTubeSettings
        {
            get
            {
                // Builds a new list on each read. The explicit element type in the foreach casts
                // each IOM entry to EnergyFilterDriftTubeSetting, and an entry of any other type
                // throws InvalidCastException.
                var dtss = new List<IEnergyFilterDriftTubeSettings>();
                foreach (IOM.EnergyFilterDriftTubeSetting dts in IOMEnergyFilter.DriftTubeSettings)
                {
                    dtss.Add(dts.ToOmpEnergyFilterDriftTubeSettings());
                }
                return dtss;
            }
        }

        protected override IEnumerable<string> SupportedApertures
        {
            get
            {
                return CacheProperty(
                    () =>
                    {
                        // Only the aperture names are kept. SelectAperture later maps a name back
                        // to its IOM aperture by searching the live list again.
                        var list = new List<string>();
                        foreach (IOM.IEnergyFilterAperture ap in IOMEnergyFilter.SupportedApertures)
                        {
                            list.Add(ap.Name);
                        }
                        return list;
                    });
            }
        }

        #endregion Abstract Properties for Derived classes
        #endregion Overriden Properties

        #region Constructors

        public EnergyFilter(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IOM.IEnergyFilter iomEnergyFilter)
            : base(disposeStack, platformAccess, instrument, iomEnergyFilter)
        {
        }

        #endregion Constructors

        #region Overriden Methods
        #region Abstract Methods for Derived classes
        protected override void InsertSlit()
        {
            // Checking the current slit position first makes insert and retract idempotent: a call
            // made when the slit is already in the requested state sends no command to the IOM
            // slit.
            if (!IsSlitInserted)
                IOMEnergyFilterSlit.Insert();
        }

        protected override void RetractSlit()
        {
            if (IsSlitInserted)
                IOMEnergyFilterSlit.Retract();
        }

        protected override RangeData<double> GetPrismEnergyShiftRange()
        {
            // The range getters convert IOM range objects to RangeData through ToRangeData and
            // query the IOM object on every call.
            return IOMEnergyFilter.PrismEnergyShiftRange.ToRangeData();
        }

        protected override bool IsPropertySupported(EnergyFilterProperty prop)
        {
            // Support is decided by the platform's EnergyFilterSupportProvider, which receives
            // this adapter itself. The drift tube voltage accessors depend on this check.
            return PlatformAccess.EnergyFilterSupportProvider.IsPropertySupported(this, prop);
        }

        protected override RangeData<double> GetHighTensionOffsetRange()
        {
            return IOMEnergyFilter.HighTensionEnergyShiftRange.ToRangeData();
        }

        protected override RangeData<double> GetSlitWidthRange()
        {
            return IOMEnergyFilterSlit.WidthRange.ToRangeData();
        }

        protected override string GetSelectedApertureName()
        {
            return IOMEnergyFilter.Aperture.Name;
        }

        protected override void SelectAperture(string name)
        {
            IOM.IEnergyFilterAperture ap = null;
            // Linear search using string ==, which is an ordinal, case-sensitive comparison, and
            // the first aperture whose name matches wins. For a name such as "Small" that no
            // aperture has, ap stays null.
            foreach (IOM.IEnergyFilterAperture api in IOMEnergyFilter.SupportedApertures)
            {
                if (api.Name == name)
                {
                    ap = api;
                    break;
                }
            }

            // The throw expression fires before the assignment, so an unknown name leaves the
            // current aperture unchanged. It raises EnergyFilterException, for example with the
            // message Invalid aperture name 'Small'.
            IOMEnergyFilter.Aperture = (ap == null) ? throw new EnergyFilterException(string.Format("Invalid aperture name '{0}'.", name)) : ap;
        }
        #endregion Abstract Methods for Derived classes
        #endregion Overriden Methods
    }
    #endregion COM Class : Pillar implementation of IEnergyFilter

    #region COM Class : Pillar implementation of IEnergyFilter4

    /// <summary>
    /// Same adapter for IOM.IEnergyFilter4. Its members match EnergyFilter except for the slit
    /// cast, the slit width methods, the two-step mode change, and the newer drift tube and
    /// aperture types.
    /// </summary>
    public class EnergyFilter4 : EnergyFilterBase<IOM.IEnergyFilter4, IOM.IEnergyFilterSlit4>
    {
        #region Overriden Properties
        #region Abstract Properties for Derived classes
        protected override IOM.IEnergyFilterSlit4 IOMEnergyFilterSlit
        {
            get
            {
                // The slit is obtained through As<IEnergyFilterSlit4>() on each access instead of
                // being used directly from Slit.
                return IOMEnergyFilter.Slit.As<IOM.IEnergyFilterSlit4>();
            }
        }

        protected override string Name
        {
            get { return CacheProperty<string>(() => IOMEnergyFilter.Name); }
        }

        protected override bool IsSlitAvailable
        {
            get { return IOMEnergyFilterSlit.IsAvailable(); }
        }

        protected override bool IsSlitInserted
        {
            get { return IOMEnergyFilterSlit.IsInserted(); }
        }

        protected override double SlitWidth
        {
            // IEnergyFilterSlit4 exposes width through the GetWidth and SetWidth methods instead
            // of the Width property used by the older slit.
            get { return IOMEnergyFilterSlit.GetWidth(); }
            set { IOMEnergyFilterSlit.SetWidth(value); }
        }

        protected override IEnumerable<EnergyFilterMode> SupportedModes
        {
            get { return IOMEnergyFilter.SupportedModes.Select(x => x.ToOmpEnergyFilterMode()).ToList(); }
        }

        protected override EnergyFilterMode Mode
        {
            get { return IOMEnergyFilter.Mode.ToOmpEnergyFilterMode(); }
            set 
            { 
                // The mode change is split into StartSetMode and WaitSetMode. The setter calls
                // both in that order, so it returns only after the wait call returns.
                IOMEnergyFilter.StartSetMode(value.ToIomEnergyFilterMode());
                IOMEnergyFilter.WaitSetMode();
            }
        }

        protected override double PrismEnergyShift
        {
            get { return IOMEnergyFilter.PrismEnergyShift; }
            set { IOMEnergyFilter.PrismEnergyShift = value; }
        }

        protected override double HighTensionOffset
        {
            get { return IOMEnergyFilter.HighTensionEnergyShift; }
            set { IOMEnergyFilter.HighTensionEnergyShift = value; }
        }

        protected override bool IsDriftTubeSupported
        {
            get { return (IOMEnergyFilter.DriftTubeSettings?.Count ?? 0) > 0; }
        }

        protected override double DriftTubeVoltage
        {
            get
            {
                if (!IsPropertySupported(EnergyFilterProperty.DriftTubeVoltage))
                {
                    return 0.0;
                }
                return IOMEnergyFilter.ActiveDriftTubeSetting.Value;
            }
            set
            {
                if (!IsPropertySupported(EnergyFilterProperty.DriftTubeVoltage))
                {
                    return;
                }

                var ompSetting = GetNewDriftTubeVoltageSetting(DriftTubeSettings.ToList(), value);
                // Same flow as in the older class, but the IOMSource must be an
                // EnergyFilterDriftTubeSetting2, matching the element type used in
                // DriftTubeSettings below.
                var iomSetting = (IOM.EnergyFilterDriftTubeSetting2)ompSetting.IOMSource;
                iomSetting.Value = ompSetting.Value;
                IOMEnergyFilter.ActiveDriftTubeSetting = iomSetting;
            }
        }

        protected override double AdjustVoltage
        {
            get { return IOMEnergyFilter.ZeroLossPeakCalibration.Value; }
            set { IOMEnergyFilter.ZeroLossPeakCalibration.Value = value; }
        }

        protected override EnergyFilterType Type
        {
            get { return CacheProperty(() => ToEnergyFilterType(IOMEnergyFilter.Name)); }
        }

        protected override EnergyFilterStatus Status
        {
            get { return IOMEnergyFilter.IsAvailable() ? EnergyFilterStatus.Ready : EnergyFilterStatus.NotReady; }
        }

        protected override IEnumerable<IEnergyFilterDriftTubeSettings> DriftTubeSettings
        {
            get
            {
                var dtss = new List<IEnergyFilterDriftTubeSettings>();
                // Entries are cast to EnergyFilterDriftTubeSetting2, so an entry of any other type
                // throws InvalidCastException here.
                foreach (IOM.EnergyFilterDriftTubeSetting2 dts in IOMEnergyFilter.DriftTubeSettings)
                {
                    dtss.Add(dts.ToOmpEnergyFilterDriftTubeSettings());
                }
                return dtss;
            }
        }

        protected override IEnumerable<string> SupportedApertures
        {
            get
            {
                return CacheProperty(
                    () =>
                    {
                        var list = new List<string>();
                        // Apertures are enumerated as IEnergyFilterAperture2; only their names are
                        // kept.
                        foreach (IOM.IEnergyFilterAperture2 ap in IOMEnergyFilter.SupportedApertures)
                        {
                            list.Add(ap.Name);
                        }
                        return list;
                    });
            }
        }

        #endregion Abstract Properties for Derived classes
        #endregion Overriden Properties


        #region Constructors

        public EnergyFilter4(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IOM.IEnergyFilter4 iomEnergyFilter)
            : base(disposeStack, platformAccess, instrument, iomEnergyFilter)
        {
        }
        #endregion Constructors

        #region Overriden Methods
        #region Abstract Methods for Derived classes
        protected override void InsertSlit()
        {
            if (!IsSlitInserted)
                IOMEnergyFilterSlit.Insert();
        }

        protected override void RetractSlit()
        {
            if (IsSlitInserted)
                IOMEnergyFilterSlit.Retract();
        }

        protected override RangeData<double> GetPrismEnergyShiftRange()
        {
            return IOMEnergyFilter.PrismEnergyShiftRange.ToRangeData();
        }

        protected override bool IsPropertySupported(EnergyFilterProperty prop)
        {
            return PlatformAccess.EnergyFilterSupportProvider.IsPropertySupported(this, prop);
        }

        protected override RangeData<double> GetHighTensionOffsetRange()
        {
            return IOMEnergyFilter.HighTensionEnergyShiftRange.ToRangeData();
        }

        protected override RangeData<double> GetSlitWidthRange()
        {
            return IOMEnergyFilterSlit.WidthRange.ToRangeData();
        }

        protected override string GetSelectedApertureName()
        {
            return IOMEnergyFilter.Aperture.Name;
        }

        protected override void SelectAperture(string name)
        {
            IOM.IEnergyFilterAperture2 ap = null;
            // Same ordinal, first-match search as the older class, over IEnergyFilterAperture2
            // entries.
            foreach (IOM.IEnergyFilterAperture2 api in IOMEnergyFilter.SupportedApertures)
            {
                if (api.Name == name)
                {
                    ap = api;
                    break;
                }
            }

            // Same rule as the older class: when no name matches, EnergyFilterException is thrown
            // and Aperture is left untouched.
            IOMEnergyFilter.Aperture = (ap == null) ? throw new EnergyFilterException(string.Format("Invalid aperture name '{0}'.", name)) : ap;
        }
        #endregion Abstract Methods for Derived classes
        #endregion Overriden Methods
    }
    #endregion COM Class : Pillar implementation of IEnergyFilter4
}
