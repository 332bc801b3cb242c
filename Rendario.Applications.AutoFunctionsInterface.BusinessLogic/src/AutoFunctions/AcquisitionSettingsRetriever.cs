/*
 * Supplies the acquisition settings an auto function starts with. A value stored through the
 * write-only Settings property takes precedence. Otherwise, settings passed by the caller are
 * converted when they name a camera, and the microscope's current TEM acquisition is read when
 * they don't.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Functions.Autofunctions;
using Rendario.SharedObjects;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	public static class AcquisitionSettingsRetriever
	{
		/// <summary>
		/// Shared across all callers. It stays null until Settings is assigned, and Retrieve never
		/// writes it, so each call without an override retrieves the settings again.
		/// </summary>
		private static Acquisition settings;
		private static LogMessage Log = new LogMessage(Common.General.LogOriginator, typeof(AcquisitionSettingsRetriever));

		public static Acquisition Retrieve(TemAcquisitionSettings temAcquisitionSettings)
		{
			if (settings != null)
			{
				return settings;
			}

			return RetrieveAcquisitionSettings(temAcquisitionSettings);
		}

		private static Acquisition RetrieveAcquisitionSettings(TemAcquisitionSettings providedAcquisitionSettings)
		{
			Acquisition acquisitionSettings;

			// A null or empty camera name marks the provided settings as unspecified. The live
			// microscope state is then used instead of converting them.
			if (!string.IsNullOrEmpty(providedAcquisitionSettings.Camera))
			{
				acquisitionSettings = Common.Conversions.ToSharedObjectsAcquisition(providedAcquisitionSettings);
			}
			else
			{
				Log.Developer2.Information("Start", "AcquisitionSettings not specified. Going to use current settings.");
				MicroscopeService microscopeService = new MicroscopeService();
				acquisitionSettings = microscopeService.GetCurrentTemAcquisition();
			}

			// Either source may yield null. Null only skips the log line and is still returned to
			// the caller.
			if (acquisitionSettings != null)
			{
				Log.Developer2.Information("Start", "Starting with following acquisition settings: camera = {0}, readout area = {1}, binning = {2},  exposure time = {3} seconds, pre exposure time = {4} seconds and pre exposure pause time = {5} seconds.", acquisitionSettings.Camera.Name, acquisitionSettings.Camera.ReadoutArea, acquisitionSettings.Camera.Binning.X, acquisitionSettings.Camera.ExposureTime, acquisitionSettings.Camera.PreExposureTime, acquisitionSettings.Camera.PreExposurePauseTime);
			}

			return acquisitionSettings;
		}

		public static Acquisition Settings
		{
			set
			{
				settings = value;
			}
		}
	}
}
