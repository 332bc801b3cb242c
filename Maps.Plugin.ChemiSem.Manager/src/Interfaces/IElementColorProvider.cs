/*
 * Supplies an int-keyed color table for the given analysis parameters. The second overload also
 * receives the current color assignments.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IElementColorProvider
    {
        IDictionary<int, Color> GetElementColors(IEdsAnalysisParameters edsAnalysisParameters);

        IDictionary<int, Color> GetElementColors(IEdsAnalysisParameters edsAnalysisParameters, IDictionary<int, Color> currentColorAssignments);
    }
}
