/*
 * Holds a fiducial reference image's settings as data-contract members; PluginFiducialDefinition
 * fills only the Guid and FilePath from the holder file, leaving the pixel size, rotation, offset,
 * clip sizes and threshold at their defaults.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Data.Holder
{
    /// <summary>
    /// The reference image of a fiducial in a holder definition.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PluginReferenceImageDefinition : IFiducialReferenceImage
    {
        [DataMember] public Guid ReferenceImageGuid { get; set; }
        [DataMember] public string FilePath { get; set; }
        [DataMember] public Length PixelSizeWidth { get; set; }
        [DataMember] public Angle Rotation { get; set; }
        [DataMember] public Point LocationOffset { get; set; }
        [DataMember] public int MaxClippedWidth { get; set; }
        [DataMember] public int MaxClippedHeight { get; set; }
        [DataMember] public double? MatchingThreshold { get; set; }
    }
}
