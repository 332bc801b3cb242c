/*
 * Works with fiducials in sample areas. It finds the area that contains a stage point, creates a
 * fiducial at a point with an integer id, checks whether an id exists in an area, and lists the
 * area's fiducial annotation layers.
 */
using System.Collections.Generic;
using Rendario.Types;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface ISampleFiducialService
    {
        ISampleAreaDefinition GetSampleAreaContainingStageLocationPoint(PointD stageLocation);

        void CreateFiducial(PointD stageLocation, ISampleAreaDefinition sampleArea, int fiducialId);

        bool DoesFiducialExistsInSampleArea(ISampleAreaDefinition sampleArea, int fiduicalId);

        IEnumerable<IAnnotationLayer> GetFiducialsInSampleArea(ISampleAreaDefinition sampleArea);
    }
}
