/*
 * Exports grain chemistry asynchronously into a chosen directory, using a minimum X-ray count for
 * sum-spectrum quantification, and returns a data folder and a checksum.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Rendario.Applications.SelveLix.BasicTypes.GrainChemistryExport
{
    public interface IGrainChemistryExportService
    {
        Task<(string dataFolder,GrainSumSpectra checksum)> ExportGrainChemistryAsync(
            string selectedDirectory,
            long sumSpectrumMinXraysForEdsQuant,
            CancellationToken cancellationToken);
    }
}
