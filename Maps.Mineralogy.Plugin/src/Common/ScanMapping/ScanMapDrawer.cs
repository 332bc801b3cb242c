/*
 * Paints a scan map's X-ray locations onto a copy of a BSE image while the map is still producing
 * them. It then saves the copy under a fixed .tif name in the temp folder and passes that path to
 * Process.Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class ScanMapDrawer
    {
        private readonly Random random = new Random();
        public void DrawScanMap(IScanMap scanMap, string bseImage, Color? xRayLocationColor = null)
        {
            // The file name is fixed, so each call overwrites the previous drawing.
            var path = Path.Combine(Path.GetTempPath() + "scanMapDemo.tif");
            using (var gBsePic = new Bitmap(bseImage))
            using (var gCloneBsePic = new Bitmap(gBsePic))
            {
                // Keeps polling until the map reports completion and its queue is empty, so
                // locations queued just before completion are still drawn. Each batch holds at
                // most 100 locations.
                while (!scanMap.IsComplete || scanMap.QueuedXRaysRemaining > 0)
                {
                    var xRayLocations = scanMap.GetXRayLocations(100);
                    foreach (var currentXRayLocation in xRayLocations)
                    {
                        DrawXrayLocation(currentXRayLocation, gCloneBsePic, xRayLocationColor);
                    }
                }
                gCloneBsePic.Save(path);
            }
            Process.Start(path);
        }

        public void DrawXrayLocation(XRayLocation xRayLocation, Bitmap image, Color? colorForLocation = null)
        {
            // When no color is given, each location gets its own random color, picked once per
            // call.
            if (colorForLocation == null)
                colorForLocation = GenerateRandomColorForXRayLocation();

            for (int x = 0; x < xRayLocation.RepresentedRegion.Width; x++)
            {
                for (int y = 0; y < xRayLocation.RepresentedRegion.Height; y++)
                {
                    // A null mask fills the whole represented region. Otherwise the mask is read
                    // as [y, x, 0], and only positive entries are painted, offset by the region's
                    // left and top.
                    if(xRayLocation.RepresentedRegionMask == null || xRayLocation.RepresentedRegionMask[y, x, 0] > 0)
                        image.SetPixel(xRayLocation.RepresentedRegion.Left + x, xRayLocation.RepresentedRegion.Top + y, colorForLocation.Value);
                }
            }
        }

        private Color GenerateRandomColorForXRayLocation()
        {
            // Random.Next excludes its upper bound, so each component falls in 40..229, and alpha
            // 255 keeps the color opaque.
            var minColorComponentValue = 40;
            var maxColorComponentValue = 230;

            return Color.FromArgb(
                255, 
                random.Next(minColorComponentValue, maxColorComponentValue), 
                random.Next(minColorComponentValue, maxColorComponentValue),
                random.Next(minColorComponentValue, maxColorComponentValue)
            );
        }
    }

}
