using System;
using System.Runtime.Serialization;
using System.Windows;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Data.Holder
{
    /// <summary>
    /// The guidance image of a fiducial in a holder definition.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PluginGuidanceImageDefinition : IFiducialGuidanceImage
    {
        [DataMember] public Guid GuidanceImageGuid { get; set; }
        [DataMember] public string FilePath { get; set; }
        [DataMember] public Point LocationOffset { get; set; }
    }
}
