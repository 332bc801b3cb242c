/*
 * Builds the colour for each element by merging colours set in the analysis parameters into the
 * caller's current assignments, then letting the AutoColor utility fill in the listed elements.
 * WPF colours are turned into the library's RGB type and back, so only red, green and blue carry
 * over.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CSColor = ChemiSemSal.EdsAnalysis.Interface;
using CSUtilities = ChemiSemSal.Utilities;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class ElementColorProvider : IElementColorProvider
    {
        public IDictionary<int, Color> GetElementColors(IEdsAnalysisParameters edsAnalysisParameters)
        {
            return GetElementColors(edsAnalysisParameters, new Dictionary<int, Color>());
        }

        /// <summary>
        /// Writes into the passed dictionary: a configured colour replaces any existing entry with
        /// the same key.
        /// </summary>
        public IDictionary<int, Color> GetElementColors(IEdsAnalysisParameters edsAnalysisParameters, IDictionary<int, Color> currentColorAssignments)
        {
            foreach(var kv in edsAnalysisParameters.ElementColors)
            {
                currentColorAssignments[kv.Key] = edsAnalysisParameters.ElementColors[kv.Key];
            }

            var colorAssignments = currentColorAssignments
                .Select(ca => new CSColor.SolidColorAssignment(ca.Key, new CSColor.Color(ca.Value.R, ca.Value.G, ca.Value.B)));

            var newColorAssignments =
                CSUtilities.AutoColor.GenerateSolidColorAssignments(edsAnalysisParameters.Elements, colorAssignments);
            // Color.FromRgb returns fully opaque colours whatever alpha the inputs had.
            return newColorAssignments.ToDictionary(ca => ca.Subject, ca => Color.FromRgb(ca.Color.R, ca.Color.G, ca.Color.B));
        }
    }
}
