/*
 * Defines the histogram data and factory the host supplies, the view model that shows a histogram
 * with a draggable grey range, and a validation error value. HistogramViewModel keeps its
 * properties in ViewModelBase's Get/Set store, so each raises a change only when its value
 * differs; GrayMin and GrayMax also raise their own events for listeners outside data binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Maps.Plugins.ViewModels
{
    /// <summary>Counts of the grey values of an image, one bin per value.</summary>
    public interface IHistogram
    {
        IReadOnlyList<long> Counts { get; }
    }

    /// <summary>The host's histogram maker.</summary>
    public interface IHistogramService
    {
        IHistogram CreateHistogram(BitmapSource image);

        IHistogram CreateEmpty16BitHistogram();
    }

    /// <summary>
    /// A histogram with a grey range (GrayMin..GrayMax, within RangeMin..RangeMax) the user drags.
    /// </summary>
    public class HistogramViewModel : ViewModelBase
    {
        public HistogramViewModel(Orientation orientation)
        {
            Orientation = orientation;
            // RangeMin is left at its default of 0, so a new view model spans 0..255 until a
            // caller sets the range.
            RangeMax = 255;
        }

        public event EventHandler GrayMinChanged;

        public event EventHandler GrayMaxChanged;

        public Orientation Orientation { get; }

        public IHistogram Histogram { get => Get<IHistogram>(); set => Set(value); }

        public double RangeMin { get => Get<double>(); set => Set(value); }

        public double RangeMax { get => Get<double>(); set => Set(value); }

        public double GrayMin
        {
            get => Get<double>();
            set
            {
                // Set alone would skip an equal value, but the event below is raised outside it,
                // so without this comparison a repeated value would still fire GrayMinChanged.
                if (GrayMin != value)
                {
                    Set(value);
                    GrayMinChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public double GrayMax
        {
            get => Get<double>();
            set
            {
                // Same guard as GrayMin: GrayMaxChanged fires only when the stored value actually
                // changes.
                if (GrayMax != value)
                {
                    Set(value);
                    GrayMaxChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public Color SegmentMinColor { get => Get<Color>(); set => Set(value); }

        public Color SegmentMaxColor { get => Get<Color>(); set => Set(value); }

        public bool SegmentVisible { get => Get<bool>(); set => Set(value); }

        public bool ThumbNumberVisible { get => Get<bool>(); set => Set(value); }

        public bool MiddleHistogramPercentageVisible { get => Get<bool>(); set => Set(value); }

        public bool CanAdjustUpperSlider { get => Get<bool>(); set => Set(value); }

        public void UpdateHistogram(IHistogram histogram)
        {
            // Goes through Set, so bindings are told only when the new histogram is not Equal to
            // the one already held.
            Histogram = histogram;
        }
    }
}

namespace Maps.Plugins.ViewModels.Validation
{
    /// <summary>A view model whose inputs are validated and that reports its errors.</summary>
    public interface IMapsValidationBody : INotifyDataErrorInfo
    {
    }

    public class ValidationError : Maps.Plugins.Interfaces.IValidationError
    {
        public ValidationError(string message, bool isBlocking)
        {
            Message = message;
            IsBlocking = isBlocking;
        }

        public string Message { get; }

        public bool IsBlocking { get; }
    }
}
