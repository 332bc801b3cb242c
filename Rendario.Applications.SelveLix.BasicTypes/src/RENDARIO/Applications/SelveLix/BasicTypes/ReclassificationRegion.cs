/*
 * Converts a reclassification region choice to display text and back. Specific_ROI is written as
 * "ROI n" and every other value as its enum name with underscores turned into spaces. TryParse
 * undoes this by trying an enum parse first and then scanning ROI numbers.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public static class ReclassificationRegion
    {
        public enum Values
        {
            Entire_Measurement,
            All_ROI,
            Specific_ROI
        };

        private const string RoiText = "ROI {0}";
        private const int MaxRoiValueToSearch = 10000;

        public static string ReclassificationRegionToString(Values selection, int roiRegion = 0)
        {
            return selection == Values.Specific_ROI
                ? string.Format(RoiText, roiRegion)
                : selection.ToString().Replace('_', ' ');
        }

        public static bool TryParse(string text, out Values selection, out int roiRegion)
        {
            roiRegion = -1;
            // Enum names match once spaces become underscores, e.g. "All ROI" gives All_ROI, and
            // roiRegion stays at -1 for these.
            if (Enum.TryParse(text.Replace(' ', '_'), out selection)) return true;

            // This is a linear scan: "roi 42" matches at i = 42 through a case-insensitive
            // compare. Numbers of 10000 or more never match and fall through to false with
            // Entire_Measurement.
            for (var i = 0; i < MaxRoiValueToSearch; i++)
            {
                var roiText = ReclassificationRegionToString(Values.Specific_ROI, i);
                if (string.Compare(roiText, text, StringComparison.InvariantCultureIgnoreCase) != 0) continue;
                selection = ReclassificationRegion.Values.Specific_ROI;
                roiRegion = i;
                return true;
            }
            selection = ReclassificationRegion.Values.Entire_Measurement;
            return false;
        }
    }
}
