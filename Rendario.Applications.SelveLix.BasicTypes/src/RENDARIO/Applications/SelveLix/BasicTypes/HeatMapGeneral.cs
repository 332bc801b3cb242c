/*
 * Maps a byte intensity to a colour through a 256-entry table that starts as all default colours;
 * subclasses fill the table and may set the name and the grayscale flag.
 */
using System.Drawing;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class HeatMapGeneral : IHeatMap
    {
        public HeatMapGeneral(bool grayScaleHeatMap = false)
        {
            Name = "General Heat Map";
            ColourLookup = new Color[256];
            IsGrayScale = grayScaleHeatMap;
        }

        public Color GetColour(byte intensity)
        {
            // Every byte from 0 to 255 indexes inside the 256-entry table, so no range check is
            // needed.
            return ColourLookup[intensity];
        }

        public string Name { get; protected set; }

        public virtual bool IsGrayScale { get; private set; }

        public Color[] ColourLookup { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
