/*
 * Fixed palette of 18 saturated colors, ordered around the hue circle from red through yellow,
 * green, cyan, blue and violet to magenta-red, and exposed read-only.
 */
using ChemiSemSal.EdsAnalysis.Interface;
using System.Collections.Generic;

namespace ChemiSemSal.Utilities
{
    public static class SolidColorPalette
    {
        /// <summary>
        /// Order and count matter: AutoColor measures hue distance by index around this list and
        /// weights each index with an 18-entry preference array.
        /// </summary>
        private static readonly Color[] _colors = new[]
        {
            new Color(242, 000, 000),
            new Color(244, 097, 000),
            new Color(242, 165, 000),
            new Color(255, 221, 000),
            new Color(255, 255, 000),
            new Color(204, 255, 000),
            new Color(130, 224, 000),
            new Color(064, 226, 010),
            new Color(000, 255, 157),
            new Color(060, 242, 233),
            new Color(000, 212, 255),
            new Color(000, 145, 242),
            new Color(000, 049, 229),
            new Color(106, 031, 226),
            new Color(175, 000, 229),
            new Color(239, 000, 227),
            new Color(244, 000, 159),
            new Color(229, 022, 115),
        };

        public static IReadOnlyList<Color> Colors
        {
            get => _colors;
        }
    }
}
