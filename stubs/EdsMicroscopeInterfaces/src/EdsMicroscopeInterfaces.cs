// Stand-in for the microscope's EDS interface assembly (EdsMicroscopeInterfaces): the members ChemiSemSal
// calls on the versioned EdsMicroscope_N plug-in, its acquisition context and its spectrum source.
using System;
using BraroTec.Microanalysis.gen;

namespace EdsMicroscopeInterfaces
{
    /// <summary>
    /// The microscope's EDS side, created in its own AppDomain from EdsMicroscope_N.dll.
    /// </summary>
    public interface IMicroscope : IDisposable
    {
        void EnableEdsSource();

        void PauseCcdCamera();

        void ForceNewContext();

        IContext GetActiveContext();

        ISpectrumSource GetSpectrumSource();
    }

    /// <summary>
    /// The acquisition context collecting the EDS stream of one tile.
    /// </summary>
    public interface IContext : IDisposable
    {
        bool IsValid { get; }

        void Save(string path, MaPromise promise);
    }

    /// <summary>
    /// The detector's spectrum source: counts since the last reset.
    /// </summary>
    public interface ISpectrumSource
    {
        IAcquiredData AcquiredData { get; }

        void Reset();
    }

    public interface IAcquiredData
    {
        long TotalCounts { get; }

        uint CountRate { get; }
    }
}
