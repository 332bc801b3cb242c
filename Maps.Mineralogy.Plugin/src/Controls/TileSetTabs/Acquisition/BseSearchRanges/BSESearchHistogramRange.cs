using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BseSearchRanges
{
    /// <summary>
    /// One of these for each of the BSE SearchRanges
    /// </summary>
    public class BSESearchHistogramRange : ViewModelBase
    {
        /// <summary>
        /// Read by the view to decide whether the sliders accept input.
        /// </summary>
        bool editing;
        /// <summary>
        ///  Should the sliders for the histogram be editable
        /// </summary>
        public bool Editing
        {
            get => editing;
            set
            {
                editing = value;
                OnPropertyChanged("Editing");

            }
        }

        /// <summary>
        /// Callback for when the gray min or gray max slider is moved around
        /// </summary>
        public event EventHandler<RangeUpdatedArgs> SliderValueChanged;

        /// <summary>
        /// Mineralogy BSE SearchRange
        /// </summary>
        public IBSESearchRange BSESearchRange { get; }

        /// <summary>
        /// The histogram - this might be the BSE histogram from the current image, or it might have nothing
        /// </summary>
        public HistogramViewModel ThresholdHistogramViewModel { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bseSearchRange">Mineralogy BSE SearchRange associated with this object</param>
        /// <param name="histogram">The histogram to show with this BSE range - this might be the BSE histogram from the current image, or it may be nothing</param>
        public BSESearchHistogramRange(IBSESearchRange bseSearchRange, IHistogram histogram)
        {
            BSESearchRange = bseSearchRange;
            // The slider runs from 0 to 100 while thresholds are stored from 0 to 1, so values are
            // scaled by 100 going in and divided by RangeMax coming out.
            ThresholdHistogramViewModel = new HistogramViewModel(Orientation.Horizontal)
            {
                MiddleHistogramPercentageVisible = false,
                CanAdjustUpperSlider = true,
            };

            ThresholdHistogramViewModel.SegmentMaxColor = GetMaxColor();
            ThresholdHistogramViewModel.SegmentMinColor = GetMinColor();
            ThresholdHistogramViewModel.SegmentVisible = true;
            ThresholdHistogramViewModel.ThumbNumberVisible = false;
            ThresholdHistogramViewModel.Histogram = histogram;
            ThresholdHistogramViewModel.RangeMax = 100;
            ThresholdHistogramViewModel.RangeMin = 0;
            // A lower threshold of 0.2 places the min slider at 20.
            ThresholdHistogramViewModel.GrayMin = bseSearchRange.LowerThreshold.RawValue * 100;
            ThresholdHistogramViewModel.GrayMax = bseSearchRange.UpperThreshold.RawValue * 100;
            // Removing before adding keeps one subscription per handler even if this code runs
            // again.
            ThresholdHistogramViewModel.GrayMaxChanged -= ThresholdHistogramViewModel_GrayMaxChanged;
            ThresholdHistogramViewModel.GrayMaxChanged += ThresholdHistogramViewModel_GrayMaxChanged;
            ThresholdHistogramViewModel.GrayMinChanged -= ThresholdHistogramViewModel_GrayMinChanged;
            ThresholdHistogramViewModel.GrayMinChanged += ThresholdHistogramViewModel_GrayMinChanged;
        }

        /// <summary>
        /// Gets the color to use for the color at grayMin in the histogram (the first slider in the range)
        /// </summary>
        /// <returns>The color for the bottom of the histogram slider range</returns>
        private Color GetMinColor()
        {
            // Segment ends are drawn as opaque greys matching the threshold brightness.
            byte minValue = GetMinValue();
            return Color.FromArgb(255, minValue, minValue, minValue);
        }

        /// <summary>
        /// Gets the color to use for the color at grayMax in the histogram (the second slider in the range)
        /// </summary>
        /// <returns>The color for the top of the histogram slider range</returns>
        private Color GetMaxColor()
        {
            byte maxValue = GetMaxValue();
            return Color.FromArgb(255, maxValue, maxValue, maxValue);
        }

        /// <summary>
        /// Gets the value to use in the GetMinColor function
        /// </summary>
        /// <returns>returns a scaled version of the mineralogy range with a range from 0 to 255</returns>
        private byte GetMinValue()
        {
            // Scales 0 to 1 onto a byte; 0.5 gives 127, as the cast truncates.
            return (byte)(BSESearchRange.LowerThreshold.RawValue * 255);
        }

        /// <summary>
        /// Gets the value to use in the GetMaxColor function
        /// </summary>
        /// <returns>returns a scaled version of the mineralogy range with a range from 0 to 255</returns>
        private byte GetMaxValue()
        {
            return (byte)(BSESearchRange.UpperThreshold.RawValue * 255);
        }

        /// <summary>
        /// Called when the histogram view model tells us that the gray min was changed
        /// </summary>
        /// <param name="sender">ignored</param>
        /// <param name="e">ignored</param>
        private void ThresholdHistogramViewModel_GrayMinChanged(object sender, EventArgs e)
        {
            // Colours are recomputed from the stored thresholds, so they change only after a
            // listener writes the new value back to the range.
            ThresholdHistogramViewModel.SegmentMaxColor = GetMaxColor();
            ThresholdHistogramViewModel.SegmentMinColor = GetMinColor();

            // Listeners get the slider value divided by RangeMax; a GrayMin of 40 gives 0.4, and
            // the range itself is not updated here.
            SliderValueChanged?.Invoke(
            this,
            new RangeUpdatedArgs(
                BSESearchRange,
                ThresholdHistogramViewModel.GrayMin / ThresholdHistogramViewModel.RangeMax,
                true));
        }

        /// <summary>
        /// Called when the histogram view model tells us that the gray max was changed
        /// </summary>
        /// <param name="sender">ignored</param>
        /// <param name="e">ignored</param>
        private void ThresholdHistogramViewModel_GrayMaxChanged(object sender, EventArgs e)
        {
            ThresholdHistogramViewModel.SegmentMaxColor = GetMaxColor();
            ThresholdHistogramViewModel.SegmentMinColor = GetMinColor();

            // Same as the min handler with the upper slider; a GrayMax of 80 reports 0.8 and
            // GrayMinUpdated false.
            SliderValueChanged?.Invoke(
                this,
                new RangeUpdatedArgs(
                    BSESearchRange,
                    ThresholdHistogramViewModel.GrayMax / ThresholdHistogramViewModel.RangeMax,
                    false));
        }
    }
}
