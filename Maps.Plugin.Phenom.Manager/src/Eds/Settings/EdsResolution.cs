/*
 * Offers the EDS resolution options as display strings derived from the acquisition resolution,
 * and maps the chosen string back to an EdsResolutionOption in the EDS parameters. The list is
 * rebuilt on construction and whenever the parameters report a Resolution change. Each rebuild
 * resets the selection from the stored option, which writes that option back and raises
 * EdsResolutionChanged before EdsResolutionsChanged. The selected string and the stored enum are
 * thus kept in step through the setters.
 */
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Types;
using Maps.Plugins.Interfaces.Eds;
using System;
using System.Collections.Generic;

namespace Maps.Plugin.Phenom.Manager.Eds.Settings
{
    public class EdsResolution : IEdsRelativeResolutionChoice
    {
        private readonly IPhenomAcquisitionParameters acqParams;
        /// <summary>
        /// Holds the display text, while the option itself lives in the EDS parameters.
        /// </summary>
        private string selectedEdsResolutionOption;
        private IList<string> edsResolutions;

        public event EventHandler EdsResolutionChanged;

        public string SelectedEdsResolutionOption
        {
            get => selectedEdsResolutionOption;
            set
            {
                // Null or empty values are ignored with no event. An unmatched option, which
                // GetResolutionString turns into an empty string, therefore leaves the old
                // selection in place.
                if (!string.IsNullOrEmpty(value))
                {
                    selectedEdsResolutionOption = value;
                    UpdateEdsAcqParams();
                    EdsResolutionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void UpdateEdsAcqParams()
        {
            var edsResolutionOption = GetResolutionEnum(SelectedEdsResolutionOption);
            acqParams.EdsParameters.EdsResolutionOption = edsResolutionOption;
        }

        private void UpdateSelectedEdsResolutionString()
        {
            this.SelectedEdsResolutionOption = GetResolutionString(acqParams.EdsParameters.EdsResolutionOption);
        }

        public event EventHandler EdsResolutionsChanged;

        public IList<string> EdsResolutions
        {
            get => edsResolutions;
            set
            {
                edsResolutions = value;
                UpdateSelectedEdsResolutionString();
                EdsResolutionsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public EdsResolution(IPhenomAcquisitionParameters phenomAcquisitionParameters)
        {
            this.acqParams = phenomAcquisitionParameters;
            phenomAcquisitionParameters.PropertyChanged += PhenomAcquisitionParameters_PropertyChanged;
            UpdateEdsResolutionsText();
            // The list update above has already set the selection, so this call sets it again and
            // the selection events fire twice during construction.
            this.UpdateSelectedEdsResolutionString();
        }

        private void PhenomAcquisitionParameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IPhenomAcquisitionParameters.Resolution))
            {
                UpdateEdsResolutionsText();
            }
        }

        /// <summary>
        /// Matches by substring in the order Full, Half, Quarter, Eighth, so "Quarter (256x192)"
        /// yields Quarter. Text that contains none of the names throws ArgumentException.
        /// </summary>
        private EdsResolutionOption GetResolutionEnum(string resolutionOption)
        {
            if (resolutionOption.Contains(EdsResolutionOption.Full.ToString()))
            {
                return EdsResolutionOption.Full;
            }
            if (resolutionOption.Contains(EdsResolutionOption.Half.ToString()))
            {
                return EdsResolutionOption.Half;
            }
            if (resolutionOption.Contains(EdsResolutionOption.Quarter.ToString()))
            {
                return EdsResolutionOption.Quarter;
            }
            if (resolutionOption.Contains(EdsResolutionOption.Eighth.ToString()))
            {
                return EdsResolutionOption.Eighth;
            }

            throw new ArgumentException("The Eds resolution option is not available.");
        }

        /// <summary>
        /// Appends the pixel size for the option: with a 1024x768 resolution, Eighth gives "Eighth
        /// (128x96)". Options without a case give an empty string.
        /// </summary>
        private string GetResolutionString(EdsResolutionOption resolutionOption)
        {
            string result = "";

            switch (resolutionOption)
            {
                case EdsResolutionOption.Full:
                    result = resolutionOption + $" ({acqParams.Resolution.Width}x{acqParams.Resolution.Height})";
                    break;
                case EdsResolutionOption.Half:
                    result = resolutionOption + $" ({acqParams.Resolution.Width / 2}x{acqParams.Resolution.Height / 2})";
                    break;
                case EdsResolutionOption.Quarter:
                    result = resolutionOption + $" ({acqParams.Resolution.Width / 4}x{acqParams.Resolution.Height / 4})";
                    break;
                case EdsResolutionOption.Eighth:
                    result = resolutionOption + $" ({acqParams.Resolution.Width / 8}x{acqParams.Resolution.Height / 8})";
                    break;
            }

            return result;
        }

        private void UpdateEdsResolutionsText()
        {
            List<string> edsResolutions = new List<string>();
            // Builds one string per enum member, in the order Enum.GetValues returns them.
            // Assigning the list below also re-derives the selection.
            foreach (var resolutionOption in Enum.GetValues(typeof(EdsResolutionOption)))
            {
                var resolutionString = GetResolutionString((EdsResolutionOption)resolutionOption);
                edsResolutions.Add(resolutionString);
            }

            EdsResolutions = edsResolutions;
        }
    }
}
