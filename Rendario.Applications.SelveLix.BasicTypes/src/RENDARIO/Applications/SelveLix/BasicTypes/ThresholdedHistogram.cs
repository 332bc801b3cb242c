/*
 * Pairs a histogram snapshot with the threshold applied to it, and tracks an integer threshold's
 * current value against its last saved value.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class ThresholdedHistogram : HistogramSnapshot
    {
        public ThresholdedHistogram(Histogram h, float threshold) : base(h)
        {
            Threshold = threshold;
        }
        public float Threshold { get; }
        public int Length => X.Count;
    }

    public class ThresholdValues
    {
        public ThresholdValues(int value)
        {
            SavedValue = value;
            CurrentValue = value;
        }

        public int CurrentValue { get; set; }
        public int SavedValue { get; set; }
        /// <summary>
        /// Both values start equal. This is true after any edit to CurrentValue until Save copies
        /// CurrentValue into SavedValue.
        /// </summary>
        public bool Changed => !(CurrentValue == SavedValue);

        public void Save()
        {
            SavedValue = CurrentValue;
        }
    }
}
