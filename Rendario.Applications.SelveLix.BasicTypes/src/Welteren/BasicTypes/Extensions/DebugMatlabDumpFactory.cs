/*
 * Builds a MATLAB script, as an array of command lines, that draws a measured point's rectangle,
 * an image region's bounds and each of the region's included segments. The figure has two
 * subplots: the upper one in global coordinates, the lower one shifted so the measured point's
 * top-left corner is the origin. ConvertRectangleToPlot turns each rectangle into five commands:
 * closed x and y vertex lists, a plot or fill call and two set calls for color and line width. The
 * measured point is drawn in fixed blue, everything else in random colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.Utils.Common.Collections;

namespace Welteren.BasicTypes.Extensions
{
    [Obsolete]
    public static class DebugMatlabDumpFactory
    {
        [Obsolete]
        public static string[] BuildMatlabScript(IImageRegion xrayRegion, Rectangle measuredPointGlobalBounds)
        {
            char[] symbols = new[] { 'o', 'x', '+', '*', 's', 'd', '^', '<', '>', 'p', 'h' };
            var rand = new Random();
            int symbolIndex = 0;
            var commands = new List<string>();

            commands.Add("figure;");
            commands.Add("hold on;");

            commands.Add("subplot(211);");
            // Symbol indices 0 and 1 go to the measured point and region bounds; the first segment
            // then gets index 3 because the loop increments before use, wrapping modulo the symbol
            // count.
            commands.AddRange(ConvertRectangleToPlot(measuredPointGlobalBounds, null, symbols[symbolIndex++], 3, false));
            commands.AddRange(ConvertRectangleToPlot(xrayRegion.Bounds, rand, symbols[symbolIndex++], 2, false));

            foreach (RegionSegment segment in xrayRegion.IncludedAreas)
            {
                // Segment symbols wrap modulo the symbol count.
                symbolIndex = (symbolIndex + 1) % symbols.Length;
                commands.AddRange(ConvertRectangleToPlot(segment.Bounds, rand, symbols[symbolIndex], 0.5, true));
            }

            commands.Add("subplot(212);");
            // Every rectangle in the lower subplot is offset by this location, so the measured
            // point starts at (0, 0).
            var offset = measuredPointGlobalBounds.Location;

            // Here the index keeps counting from where the segment loop left it, wrapped with % to
            // stay inside the symbol array.
            commands.AddRange(ConvertRectangleToPlot(measuredPointGlobalBounds, null, symbols[symbolIndex++ % symbols.Length], 3, false, offset));
            commands.AddRange(ConvertRectangleToPlot(xrayRegion.Bounds, rand, symbols[symbolIndex++ % symbols.Length], 2, false, offset));

            foreach (RegionSegment segment in xrayRegion.IncludedAreas)
            {
                symbolIndex = (symbolIndex + 1) % symbols.Length;
                commands.AddRange(ConvertRectangleToPlot(segment.Bounds, rand, symbols[symbolIndex], 0.5, true, offset));
            }

            // Reverses the y axis so y grows downward, as it does in the rectangle coordinates.
            commands.Add("axis ij;");
            return commands.ToArray();
        }

        private static string[] ConvertRectangleToPlot(
            System.Drawing.Rectangle rect,
            Random random, 
            char symbol,
            double lineWidth,
            bool useFill, 
            Point? offset = null)
        {
            double r, g, b;

            if (random != null)
            {
                // Each channel lies in [0.16, 0.83), which keeps random colors away from pure
                // black and white.
                r = 2 * random.NextDouble() / 3 + 0.16;
                g = 2 * random.NextDouble() / 3 + 0.16;
                b = 2 * random.NextDouble() / 3 + 0.16;
            }
            else
            {
                r = g = 0;
                b = 1;
            }

            if (offset.HasValue)
            {
                // Rectangle is a struct, so this offset changes only the local copy, not the
                // caller's value.
                rect.Offset(-offset.Value.X, -offset.Value.Y);
            }

            string functionMethod;
            string functionColor;
            if (useFill)
            {
                functionMethod = "fill";
                functionColor = "FaceColor";
            }
            else
            {
                functionMethod = "plot";
                functionColor = "Color";
            }

            // Five vertices close the outline by repeating the top-left corner; the symbol becomes
            // a MATLAB line spec such as '-o'.
            string[] commands = 
            {
                $"x=[{rect.Left} {rect.Right} {rect.Right} {rect.Left} {rect.Left}];",
                $"y=[{rect.Top} {rect.Top} {rect.Bottom} {rect.Bottom} {rect.Top}];",
                $"h1={functionMethod}(x,y,'-{symbol}');",
                $"set(h1,'{functionColor}',[{r} {g} {b}])",
                $"set(h1,'LineWidth',{lineWidth});",
            };

            return commands;
        }
    }
}
