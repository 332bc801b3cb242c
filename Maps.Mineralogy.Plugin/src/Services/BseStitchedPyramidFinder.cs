/*
 * Finds the stitched-image pyramid folder for a tile layer's reference channel by scanning the
 * subfolders of a pyramid root through an injected directory abstraction. A null layer throws
 * before any listing, and so does a missing root. When no subfolder matches, it throws instead of
 * returning null.
 */
using System;
using System.IO;
using System.Linq;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using SystemInterface.IO;

namespace Maps.Mineralogy.Plugin.Services
{
    public class BseStitchedPyramidFinder : IBseStitchedPyramidFinder
    {
        private IDirectory directoryWrapper;

        public BseStitchedPyramidFinder(IDirectory directoryWrapper)
        {
            this.directoryWrapper = directoryWrapper;
        }

        public string FindBsePyramidPath(ITileLayer tileLayer, string mapsPyramidDir)
        {
            if(tileLayer == null)
            {
                throw new InvalidOperationException("Cannot find bse pyramid path for a null tile layer.");
            }

            if (!directoryWrapper.Exists(mapsPyramidDir))
            {
                throw new DirectoryNotFoundException("Cannot find Bse pyramid path. Passed directory " + mapsPyramidDir + " doesn't exist.");
            }

            int bseChannelIndex = tileLayer.ReferenceChannelIndex;

            string[] directoryPaths = directoryWrapper.GetDirectories(mapsPyramidDir);

            foreach (string directoryPath in directoryPaths)
            {
                // This is a plain substring test on the whole path, checked in the order
                // GetDirectories lists the folders. For reference channel 2, the first path
                // containing CH2 is returned.
                if (directoryPath.Contains($"CH{bseChannelIndex}"))
                {
                    return directoryPath;
                }
            }

            throw new InvalidOperationException($"Failed to find pyramid for stitched channel {bseChannelIndex}");
        }
    }
}
