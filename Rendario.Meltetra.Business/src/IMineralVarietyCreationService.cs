/*
 * Builds one Mineral from a MineralVarietyDto record.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Csv;

namespace Rendario.Meltetra.Business
{
    public interface IMineralVarietyCreationService
    {
        Mineral CreateMineralVariety(MineralVarietyDto varietyDto);
    }
}
