/*
 * Guidance image for a fiducial, identified by Guid, with its file path and a location offset.
 */
using System;
using System.Windows;

namespace Maps.Plugins.Interfaces
{
    public interface IFiducialGuidanceImage
    {
        Guid GuidanceImageGuid { get; }

        string FilePath { get; }

        Point LocationOffset { get; }
    }
}
