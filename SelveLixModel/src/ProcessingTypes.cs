using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace Rendario.Applications.SelveLix.ProcessingTypes
{
    /// <summary>A measured point after classification: its mineral concentrations and dominant range.</summary>
    public interface IClassifiedPoint
    {
        IReadOnlyDictionary<MineralVariationId, double> RawMineralConcentrations { get; }

        ICompositionalRange DominantCompositionalRange { get; }
    }

    /// <summary>An X-ray position inside an image region that has not been measured yet.</summary>
    public class UnmeasuredXRayPosition
    {
        public UnmeasuredXRayPosition(Point position, ImageRegion region)
        {
            Position = position;
            Region = region;
        }

        public Point Position { get; }

        public ImageRegion Region { get; }
    }
}
