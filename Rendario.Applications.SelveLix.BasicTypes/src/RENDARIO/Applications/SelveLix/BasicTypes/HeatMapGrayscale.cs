/*
 * Builds grayscale heat maps. HeatMapGrayscale fills every table entry with equal red, green and
 * blue at its own level. GeneralGrayScale then overwrites the table with levels from a caller's
 * 256-byte array.
 */
using System;
using System.Drawing;
using System.Linq;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class HeatMapGrayscale : HeatMapGeneral
    {
        public static double[] IntensityLookup { get; }

        static HeatMapGrayscale()
        {
            // The shared values 0 to 255 are built once for the type and used as table indices.
            IntensityLookup = Enumerable.Range(0, 256).Select(i => (double)i).ToArray();
        } 

        public HeatMapGrayscale() : base(false)
        {
            Name = "None";
            // For example, entry 128 becomes RGB(128, 128, 128).
            IntensityLookup.ForEach(d =>
                {
                    var i = (int)d;
                    ColourLookup[i] = Color.FromArgb(i, i, i);
                });
        }

        /// <summary>
        /// The override reports true even though the base constructor receives false.
        /// </summary>
        public override bool IsGrayScale => true;
    }

    public class GeneralGrayScale: HeatMapGrayscale
    {
        public GeneralGrayScale(byte[] intensity, string name = null)
        {
            // The base constructors have already run, so ColourLookup has 256 entries; a null
            // array or one of any other length throws.
            if (intensity == null || intensity.Length != ColourLookup.Length)
            {
                throw new ArgumentException(
                    $"Intensity length wrong - must be {ColourLookup.Length} but found {(intensity == null ? "null" : intensity.Length.ToString())}");
            }
            if (name != null)
            {
                Name = name;
            }
            intensity.ForEachWithIndex((i, idx) =>
            {
                ColourLookup[idx] = Color.FromArgb(i, i, i);
            });
        }
    }
}
