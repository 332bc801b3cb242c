/*
 * Generates particles and finds porosity for a tileset, and persists both. Run reads the
 * measurement data source with a BSE threshold and porosity settings and resolves asynchronously
 * to a particle array, which can then go to SaveParticlesToDatabase with a data directory.
 * Porosity is split the same way: FindPorosityInAllParticles returns fragments synchronously and
 * SavePorosityToDatabase stores them. CancelParticleGenerationTask is a separate awaitable call.
 */
using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Report.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IParticulationRunner
    {

        Task<Particle[]> Run(
            IMeasurementDataSource measurementDataSource,
            Guid tilesetGuid,
            double bseThresdhold,
            PorositySettings porosityThreshold,
            IProgressDisplay progressDisplay);
        void SaveParticlesToDatabase(string datadirectory, Guid tilesetGuid, IEnumerable<Particle> newParticles, IProgressDisplay progressDisplay);

        Task CancelParticleGenerationTask();
        IReadOnlyCollection<ParticleFragmentPorosity> FindPorosityInAllParticles(
            IMeasurementDataSource measurementDataSource,
            PorositySettings porosityThreshold);

        void SavePorosityToDatabase(
            string dataFolder,
            IEnumerable<ParticleFragmentPorosity> porosity,
            IProgressDisplay progressDisplay);
    }
}
