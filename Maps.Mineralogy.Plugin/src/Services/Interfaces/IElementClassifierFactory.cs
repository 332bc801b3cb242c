/*
 * Builds an element classifier from the Meltetra database service, a SEM configuration and an EDS
 * system calibration.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IElementClassifierFactory
    {
        IElementClassifier CreateClassifier(IMeltetraDatabaseService meltetraDatabaseService,
            ISemConfiguration configuration,
            IEdsSystemCalibration calibration);
    }
}
