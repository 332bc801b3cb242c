/*
 * Imports mineral varieties from a CSV file path and reports what was parsed and imported.
 */
using Rendario.Meltetra.Business.Classes;

namespace Rendario.Meltetra.Business.Interfaces
{
    public interface IMineralVarietyImportService
    {
        MineralVarietyImportResult ImportFromPathToCsv(string path);
    }
}
