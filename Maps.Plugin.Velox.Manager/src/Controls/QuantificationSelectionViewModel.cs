/*
 * Binds four check boxes to the bits of the QuantificationModes mask held by a VeloxConfiguration
 * instance. The constructor copies each bit into a backing field. Each property setter stores its
 * field, rebuilds the whole mask from all four fields and then raises change notification. If the
 * rebuilt mask is zero, it shows a message, restores the previous mask and copies it back into the
 * fields, so at least one mode stays selected. Otherwise it saves the settings.
 */
using Maps.Plugin.Velox.Manager.External;
using Maps.Plugin.Velox.Manager.Models;
using Maps.Plugins.ViewModels;
using System.Windows;


namespace Maps.Plugin.Velox.Manager.Controls
{
    public class QuantificationSelectionViewModel : ViewModelBase
    {
        public bool IntegratedSelected
        {
            get => integratedSelected;
            set
            {
                integratedSelected = value;
                // The update runs before notification, so a rejected change is already reverted
                // when it is announced: unchecking the last selected mode notifies with the
                // property still true.
                UpdateQuantificationMode();
                OnPropertyChanged(nameof(IntegratedSelected));
            }
        }
        private bool integratedSelected;

        public bool DeconvolutedSelected
        {
            get => deconvolutedSelected;
            set
            {
                deconvolutedSelected = value;
                UpdateQuantificationMode();
                OnPropertyChanged(nameof(DeconvolutedSelected));
            }
        }
        private bool deconvolutedSelected;

        public bool WeightPercentSelected
        {
            get => weightPercentSelected;
            set
            {
                weightPercentSelected = value;
                UpdateQuantificationMode();
                OnPropertyChanged(nameof(WeightPercentSelected));
            }
        }
        private bool weightPercentSelected;

        public bool AtomicPercentSelected
        {
            get => atomicPercentSelected;
            set
            {
                atomicPercentSelected = value;
                UpdateQuantificationMode();
                OnPropertyChanged(nameof(AtomicPercentSelected));
            }
        }
        private bool atomicPercentSelected;

        /// <summary>
        /// Created per view model; every read and write of the mask goes through this instance.
        /// </summary>
        private readonly VeloxConfiguration configuration = new VeloxConfiguration();

        public QuantificationSelectionViewModel()
        {
            // Assigns the backing fields directly, so construction raises no update, no message
            // box and no save.
            ReadSettings();
        }

        private void ReadSettings()
        {
            // Each bit is tested with a bitwise AND; a mask of 5 (Integrated | WeightPercent)
            // gives integrated and weight percent true and the other two false.
            integratedSelected = (configuration.QuantificationModes & QuantificationMode.Integrated) != 0;
            deconvolutedSelected = (configuration.QuantificationModes & QuantificationMode.Deconvoluted) != 0;
            weightPercentSelected = (configuration.QuantificationModes & QuantificationMode.WeightPercent) != 0;
            atomicPercentSelected = (configuration.QuantificationModes & QuantificationMode.AtomicPercent) != 0;
        }

        private void UpdateQuantificationMode()
        {
            // Kept so an all-cleared result can be rolled back.
            var previousMode = configuration.QuantificationModes;

            // OR sets the bit and AND with the complement clears it, so bits outside these four
            // are left as they were.
            if (IntegratedSelected) configuration.QuantificationModes |= QuantificationMode.Integrated;
            else configuration.QuantificationModes &= ~QuantificationMode.Integrated;

            if (DeconvolutedSelected) configuration.QuantificationModes |= QuantificationMode.Deconvoluted;
            else configuration.QuantificationModes &= ~QuantificationMode.Deconvoluted;

            if (WeightPercentSelected) configuration.QuantificationModes |= QuantificationMode.WeightPercent;
            else configuration.QuantificationModes &= ~QuantificationMode.WeightPercent;

            if (AtomicPercentSelected) configuration.QuantificationModes |= QuantificationMode.AtomicPercent;
            else configuration.QuantificationModes &= ~QuantificationMode.AtomicPercent;

            // Zero equals QuantificationMode.None, meaning no mode is selected.
            if ((int)configuration.QuantificationModes == 0)
            {
                MessageBox.Show("You must select at least one quantification mode.");
                configuration.QuantificationModes = previousMode;
                // Brings all four fields back in line with the restored mask; it raises no
                // notifications itself.
                ReadSettings();
            }
            else
            {
                // Only a non-zero mask is persisted.
                configuration.SaveSettings();
            }
        }
    }
}
