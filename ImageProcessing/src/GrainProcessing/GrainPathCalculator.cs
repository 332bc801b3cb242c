namespace ImageProcessing.GrainProcessing
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;

    public class GrainPathCalculator : IGrainPathCalculator
    {
        public IExternalPerimeterGenerator ExternalPerimeterGenerator { get; }

        public GrainPathCalculator(IExternalPerimeterGenerator externalPerimeterGenerator)
        {
            ExternalPerimeterGenerator = externalPerimeterGenerator;
        }

        public string GeneratePath(IGrainPathInputData targetGrain)
        {
            return BuildPathFromPerimeters(ExternalPerimeterGenerator.FindPerimeters(targetGrain));
        }

        /// <summary>
        /// Take grain perimeters and build a string svg path from the external perimeter.
        /// External path interior parts should be attached after by the external perimeter generator, as they
        /// are generated on the same pass. If there is ever a use-case for voids in a grain, we can update this
        /// function to handle the correct winding direction.
        /// </summary>
        public static string BuildPathFromPerimeters(ICompoundPerimeter grainPerimeters)
        {
            // Every perimeter becomes its own closed subpath and they are concatenated, so voids
            // show as holes only under a fill rule that honours them.
            var externalAndInteriorPartsStringPaths = new List<string>(16);

            foreach(IReadOnlyList<Point> perimeter in grainPerimeters.AllPerimeters())
            {
                string externalPathPerimeterString = TranslatePerimeter(perimeter);
                externalAndInteriorPartsStringPaths.Add(externalPathPerimeterString);
            }

            string externalAndInteriorPartsPathString = string.Join(string.Empty, externalAndInteriorPartsStringPaths);
                        
            return externalAndInteriorPartsPathString;
        }

        public static string TranslatePerimeter(IReadOnlyList<Point> perimeter)
        {
            // Starts with an absolute move to the first point. Later points use relative h or v
            // moves when axis-aligned, and otherwise an absolute L.
            var sb = new StringBuilder("M", 16 * perimeter.Count);

            for (var i = 0; i < perimeter.Count; ++i)
            {
                var p = perimeter[i];

                if (i == 0)
                {
                    sb.Append($"{p.X},{p.Y}");
                }
                else if (i > 0)
                {
                    var prev = perimeter[i - 1];
                    sb.Append(CurrentPointRelativeToPreviousPoint(p, prev));
                }
            }

            // z closes the subpath back to its starting point.
            sb.Append("z");

            return sb.ToString();
        }

        /// <summary>
        /// Generate SVG path
        /// 
        /// Given point and previous point are on the same x location (same column)
        /// move the y position. Write it as relative to the previous location.
        /// </summary>
        private static string CurrentPointRelativeToPreviousPoint(Point point, Point previousPoint)
        {
            if (point.X == previousPoint.X)
            {
                // Move along the Vertical Axis
                var diff = point.Y - previousPoint.Y;
                // Relative offsets may be negative, and the sign is written directly, as in v-3.
                return $"v{diff}"; // relative vertical line
            }
            else if (point.Y == previousPoint.Y)
            {
                // Move along the Horizontal Axis
                var diff = point.X - previousPoint.X;
                return $"h{diff}";
            }
            else
            {
                // Diagonal steps use absolute coordinates, so they do not depend on the relative
                // moves accumulating correctly.
                return $"L{point.X},{point.Y}";
            }
        }
    }
}
