/*
 * Declares the sample area and fiducial identifiers attached to a layer.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IMineralogyFiducialLayerData
    {
        Guid SampleAreaId { get; set; }
        int FiducialId { get; set; }
    }
}
