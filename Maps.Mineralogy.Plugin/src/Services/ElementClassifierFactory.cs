/*
 * Creates a new ElementClassifier on each call from the database service, SEM configuration and
 * EDS calibration passed in, so each classifier keeps the settings it was created with.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
	public class ElementClassifierFactory : IElementClassifierFactory
	{
		public IElementClassifier CreateClassifier(IMeltetraDatabaseService meltetraDatabaseService, ISemConfiguration configuration, IEdsSystemCalibration calibration)
		{
			return new ElementClassifier(meltetraDatabaseService, configuration, calibration);
		}
	}
}
