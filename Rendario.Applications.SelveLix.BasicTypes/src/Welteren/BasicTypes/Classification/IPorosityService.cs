/*
 * Finds porosity within a collection of particles from a measurement data source, using the given
 * porosity settings. Saves the resulting fragments under a data directory. The read-only
 * collection that the find call returns can be passed straight to SaveToDb.
 */
using System.Collections.Generic;
using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Report.Types;

namespace Welteren.BasicTypes.Classification
{
    public interface IPorosityService
    {
        IReadOnlyCollection<ParticleFragmentPorosity> FindPorosityInParticles(IMeasurementDataSource measurementDataSource, 
                ICollection<Particle> particles, 
                PorositySettings porosityThreshold);

        void SaveToDb(string dataDirectory, IEnumerable<ParticleFragmentPorosity> porosityFragments);
    }
}
