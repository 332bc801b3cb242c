/*
 * Event payload listing FoundLocation entries; the list is stored as passed, not copied, so later
 * changes the caller makes to it show up here.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;

namespace  Maps.Plugins.Interfaces.Services
{
    public class ImageFinderResults : EventArgs
    {
        public ImageFinderResults(List<FoundLocation> foundLocations)
        {
            FoundLocations = foundLocations;
        }

        public List<FoundLocation> FoundLocations { get; private set; }
    }

    /// <summary>
    /// Fixes a stage position, a rotation R, a width and a height at construction; the
    /// constructor's w and h map to Width and Height.
    /// </summary>
    public class FoundLocation
    {
        public Position StagePosition { get; private set; }
        public Angle R { get; private set; }
        public Length Width { get; private set; }
        public Length Height { get; private set; }

        public FoundLocation(Position stagePosition, Angle r, Length w, Length h)
        {
            StagePosition = stagePosition;
            R = r;
            Width = w;
            Height = h;
        }

    }
}
