/*
 * Reference image for matching a fiducial, with its file, pixel size, rotation, offset and the
 * maximum clipped size in pixels.
 */
using System;
using System.Windows;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IFiducialReferenceImage
    {
        Guid ReferenceImageGuid { get; }

        string FilePath { get; }

        Length PixelSizeWidth { get; }

        Angle Rotation { get; }

        Point LocationOffset { get; }

        int MaxClippedWidth { get; }

        int MaxClippedHeight { get; }

        /// <summary>
        /// Nullable, so an image may carry no matching threshold of its own.
        /// </summary>
        double? MatchingThreshold { get; }
    }
}
