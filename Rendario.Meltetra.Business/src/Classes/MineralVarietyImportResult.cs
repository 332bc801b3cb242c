/*
 * Holds the result of a mineral variety import: how many minerals were parsed and which minerals
 * were imported.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Collections.Generic;

namespace Rendario.Meltetra.Business.Classes
{
    public class MineralVarietyImportResult
    {
        public int ParsedMineralCount;
        public List<Mineral> ImportedMinerals = new List<Mineral>();
    }
}
