/*
 * Builds a long-count mineral judge from the Meltetra database service, a SEM configuration and an
 * EDS calibration. It also takes the dwell time in milliseconds, the X-ray spacing in micrometres
 * and a recipe name.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface ILongCountMineralJudgeFactory
    {
        ILongCountMineralJudge Create(IMeltetraDatabaseService meltetraDatabaseService,
                                      ISemConfiguration configuration,
                                      IEdsSystemCalibration calibration,
                                      double edsDwellTimeMs,
                                      double xRaySpacingInUm,
                                      string nanominRecipeName);
    }
}
