namespace TemApp.OneOmp.Generic.Pillar
{
    using System;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Types;

    /// <summary>
    /// Implements an unavailable energy filter whose operations all throw exceptions.
    /// </summary>
    public sealed class UnAvailableEnergyFilter : IEnergyFilter
    {
        /// <summary>
        /// Only IsSlitAvailable and Type answer without throwing. All other members, including
        /// IsDriftTubeSupported and SupportedModes, throw EnergyFilterException.
        /// </summary>
        private const string EnergyFilterNotAvailableMessage = "Energy filter is not available.";

        /// <summary>
        /// Gets a value indicating whether a slit device is available.
        /// </summary>
        public bool IsSlitAvailable => false;

        /// <summary>
        /// Gets a value indicating whether the slit is inserted.
        /// </summary>
        public bool IsSlitInserted
        {
            get
            {
                // Slit state cannot be read; callers should check IsSlitAvailable, which is false,
                // before reading it.
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the energy filter support the drift tube.
        /// </summary>
        /// <returns>indicator if drift tube is support on the energy filter</returns>
        public bool IsDriftTubeSupported
        {
            get
            {
                // Throws rather than returning false, so EnergyFilterSupportProvider throws for
                // DriftTube when given this filter, while Slit returns false.
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets or sets slit width in eV.
        /// </summary>
        public double SlitWidth
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }

            set
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets supported filter modes.
        /// </summary>
        public EnergyFilterMode[] SupportedModes
        {
            get
            {
                // EnergyFilterSupportProvider reads this for the EnergyFilterMode property, so
                // that check throws for this filter.
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets or sets EnergyFilter mode.
        /// </summary>
        public EnergyFilterMode Mode
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }

            set
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets or sets the prism energy shift.
        /// </summary>
        /// <value>
        /// The prism energy shift.
        /// </value>
        public double PrismEnergyShift
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }

            set
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets or sets high tension offset.
        /// </summary>
        public double HighTensionOffset
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }

            set
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets or sets drift tube voltage.
        /// </summary>
        public double DriftTubeVoltage
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }

            set
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets or sets he adjust voltage (dispersion)
        /// </summary>
        public double AdjustVoltage
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }

            set
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the type of the energy filter
        /// </summary>
        /// <returns>Returns energy filter type</returns>
        public EnergyFilterType Type => EnergyFilterType.Unspecified;

        /// <summary>
        /// Gets the status of the energy filter
        /// </summary>
        /// <returns>Returns energy filter status</returns>
        public EnergyFilterStatus Status
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the DriftTubeSettings.
        /// </summary>
        public IEnergyFilterDriftTubeSettings[] DriftTubeSettings
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the supported apertures.
        /// </summary>
        /// <returns>
        /// Returns an array of strings representing the supported apertures
        /// </returns>
        public string[] SupportedApertures
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the Name of the Energy Filter.
        /// </summary>
        public string Name
        {
            get
            {
                throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
            }
        }

        /// <summary>
        /// The static instance of unavailable energy filter
        /// </summary>
        public static IEnergyFilter Instance { get; } = new UnAvailableEnergyFilter();

        private UnAvailableEnergyFilter()
        {
        }

        /// <summary>
        /// Inserts the slit.
        /// </summary>
        public void InsertSlit()
        {
            // Slit insertion and retraction throw, consistent with IsSlitAvailable returning
            // false.
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Retracts the slit.
        /// </summary>
        public void RetractSlit()
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Gets the allowed range of prism energy shift.
        /// </summary>
        /// <returns>The range of prism shift</returns>
        public RangeData<double> GetPrismEnergyShiftRange()
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Determines whether the given settings property is support on the called filter
        /// </summary>
        /// <param name="prop">Energy filter settings prop</param>
        /// <returns>indicator if the property is supported</returns>
        public bool IsPropertySupported(EnergyFilterProperty prop)
        {
            // Throws instead of returning false, so callers cannot use it to probe an absent
            // filter.
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Gets the high tension offset limits.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        public void GetHighTensionOffsetRange(out double min, out double max)
        {
            // The out-parameter overload throws before assigning min or max, so callers see no
            // values.
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Gets the HT offset allowed value range.
        /// </summary>
        /// <returns>The range of High tension offset</returns>
        public RangeData<double> GetHighTensionOffsetRange()
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Gets the slit width off limits.
        /// </summary>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        public void GetSlitWidthRange(out double min, out double max)
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Gets the slit offset allowed value range.
        /// </summary>
        /// <returns>The range of slit with</returns>
        public RangeData<double> GetSlitWidthRange()
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Gets the selected aperture name.
        /// </summary>
        /// <returns>The name of currently selected aperture</returns>
        public string GetSelectedApertureName()
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }

        /// <summary>
        /// Selects the specified aperture.
        /// </summary>
        /// <param name="name">The name of aperture to select</param>
        public void SelectAperture(string name)
        {
            throw new EnergyFilterException(EnergyFilterNotAvailableMessage);
        }
    }
}
