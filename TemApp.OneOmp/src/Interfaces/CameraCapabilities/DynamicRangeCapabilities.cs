/*
 * Holds a camera's low and high step limits and high-dynamic-range support, and formats them as
 * one "Name: value" line per property.
 */
using System.Text;

namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
    public sealed class DynamicRangeCapabilities
    {
        public int MaximumStepsLow { get; set; }

        public int MaximumStepsHigh { get; set; }

        public bool SupportsHighDynamicRange { get; set; }

        /// <summary>
        /// Each line ends with a line break, including the last one.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();

            builder.AppendLine($"{nameof(MaximumStepsLow)}: {MaximumStepsLow}");
            builder.AppendLine($"{nameof(MaximumStepsHigh)}: {MaximumStepsHigh}");
            builder.AppendLine($"{nameof(SupportsHighDynamicRange)}: {SupportsHighDynamicRange}");

            return builder.ToString();
        }
    }
}
