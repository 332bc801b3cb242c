/*
 * Supplies the full list of mineral choices offered for BSE calibration.
 */
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IBseCalibrationMineralChoiceService
    {
        List<IMineralChoice> GetAllMineralChoices();
    }
}
