/*
 * Reads reference correction parameters from a file under the user's roaming application data
 * folder and turns the stage entries into tiling corrections. Each correction is keyed by
 * instrument mode, camera, rounded magnification, probe mode and magnification range, and the list
 * goes to the tiling corrections service sorted by magnification. ImportCorrections shows a
 * progress dialog and then calls ReadCorrections, which returns an empty list when the file is
 * absent and otherwise calls DeserializeReferenceCorrections. Any exception during parsing is
 * logged and yields an empty list, so SaveCorrections is called with an empty list in that case
 * too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Maps.LoggingService;
using Rendario.Applications.Common.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Maps.Plugins.Interfaces.Services;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public class TomographyTilingCorrectionsImporter : ITomographyTilingCorrectionsImporter
	{
		private readonly ITemMicroscopeManager temMicroscopeManager;
		private readonly ITilingCorrectionsService tilingCorrectionsService;
		private readonly IDialogFactoryService dialogFactoryService;
		private readonly ITranslationService translationService;
		private readonly string tomographyReferenceCorrectionsFilePath;
		private const string TomographyApplicationName = "Brimerel Scientific Tomography";
		private const string ReferenceCorrectionParametersFileName = "ReferenceCorrectionParameters.sxml";

		public TomographyTilingCorrectionsImporter(ITemMicroscopeManager temMicroscopeManager,
			ITilingCorrectionsService tilingCorrectionsService, IDialogFactoryService dialogFactoryService,
			ITranslationService translationService)
		{
			this.temMicroscopeManager = temMicroscopeManager;
			this.tilingCorrectionsService = tilingCorrectionsService;
			this.dialogFactoryService = dialogFactoryService;
			this.translationService = translationService;
			// The path is built once, in the tomography application's Parameters subfolder under
			// roaming application data, and reused for every import.
			tomographyReferenceCorrectionsFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				TomographyApplicationName,
				"Parameters", ReferenceCorrectionParametersFileName);
		}

		public void ImportCorrections()
		{
			var progressDialog = dialogFactoryService.CreateProgressDialog(Resources.TomographyReferenceCorrectionsImporter_ImportReferenceCorrections_ImportingTomographyReferenceCorrections, Resources.TomographyReferenceCorrectionsImporter_ImportReferenceCorrections_ImportingTomographyReferenceCorrectionsPleaseWait);
			// Cancel is hidden; nothing in the import checks for cancellation.
			progressDialog.IsCancelVisible = false;
			progressDialog.ShowDialog();
			List<TilingCorrection> correctionsToSave = ReadCorrections();
			// Corrections are saved in ascending order of their rounded magnification value.
			tilingCorrectionsService.SaveCorrections(correctionsToSave.OrderBy(x=>x.CorrectionKey.MagnificationValue).ToList());
			progressDialog.Close();
		}

		private List<TilingCorrection> ReadCorrections()
		{
			if (!File.Exists(tomographyReferenceCorrectionsFilePath))
			{
				return new List<TilingCorrection>();
			}

			return DeserializeReferenceCorrections(tomographyReferenceCorrectionsFilePath);
		}

		public List<TilingCorrection> DeserializeReferenceCorrections(string filePath)
		{
			List<Type> knownTypes = new List<Type>()
				{typeof(global::Applications.SciencesAppsShared.Types.ReferenceCorrection.ReferenceCorrectionParameters)};

			try
			{
				using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				{
					var deserializer = new DataContractSerializer(typeof(Dictionary<string, global::Applications.SciencesAppsShared.Types.ReferenceCorrection.ReferenceCorrectionParameters>), knownTypes);
					var loadedMatrix =
						(Dictionary<string, global::Applications.SciencesAppsShared.Types.ReferenceCorrection.ReferenceCorrectionParameters>)
						deserializer.ReadObject(stream);
					var tilingCorrectionsForSaving = new List<TilingCorrection>();
					foreach (KeyValuePair<string, global::Applications.SciencesAppsShared.Types.ReferenceCorrection.ReferenceCorrectionParameters> value in
						loadedMatrix)
					{
						// Keys are colon-separated: mode, source, camera, magnification range,
						// probe mode, magnification index, magnification series. Only entries
						// whose source field is exactly "Stage" are kept. A key with too few
						// fields throws, and the catch below then discards the whole file.
						var keySplitted = value.Key.Split(':');
						if (keySplitted[1] != "Stage")
						{
							continue;
						}

						InstrumentMode instrumentMode;
						// A failed parse leaves the default enum value rather than skipping the
						// entry. The same holds for the range, probe mode and series below, and
						// the index falls back to 0.
						Enum.TryParse(keySplitted[0], true, out instrumentMode);
						if (instrumentMode == InstrumentMode.STEM)
						{
							continue;
						}

						string cameraName = keySplitted[2];
						MagnificationRange magRange;
						Enum.TryParse(keySplitted[3], true, out magRange);
						ProbeModeTem probeMode;
						Enum.TryParse(keySplitted[4], true, out probeMode);

						int magIndex;
						int.TryParse(keySplitted[5], out magIndex);
						MagnificationSeries magSeries;
						Enum.TryParse(keySplitted[6], true, out magSeries);
						// Series TypeD entries are treated as TEM, both for the magnification
						// lookup and in the stored key.
						if (magSeries == MagnificationSeries.TypeD)
						{
							instrumentMode = InstrumentMode.TEM;
						}
						// Looks up the camera's magnification list for that mode and takes the
						// value at the matching index. FirstOrDefault gives 0 when no entry has
						// that index.
						double magValue = temMicroscopeManager.GetInnerMicroscopeImplementation()
							.GetAcquisitionForMode(instrumentMode)
							.GetMagnificationsForCamera(cameraName)
							.Where(x => x.MagnificationIndex == magIndex)
							.Select(x => x.MagnificationValue)
							.FirstOrDefault();

						// A value of 0 means the index was not found, so the entry is logged and
						// skipped instead of being saved under magnification 0.
						if (magValue == 0)
						{
							Log.Error(this, $"Magnification index {magIndex} not found for camera {cameraName}.");
							continue;
						}

						// Rounds half away from zero before truncating to int: 2250.5 becomes 2251
						// and 2249.4 becomes 2249.
						int magValueRounded = (int)Math.Round(magValue, MidpointRounding.AwayFromZero);
						TilingCorrectionKey correctionKey = new TilingCorrectionKey(instrumentMode, cameraName, magValueRounded, probeMode, magRange);
						tilingCorrectionsForSaving.Add(new TilingCorrection(correctionKey, value.Value.Correction));
					}
					return tilingCorrectionsForSaving;
				}
			}
			catch (Exception ex)
			{
				Log.Error(this, string.Format(Resources.TomographyReferenceCorrectionsImporter_DeserializeReferenceCorrections_ErrorWhenParsingTomographyReferenceCorrectionsFile, filePath), ex);
				return new List<TilingCorrection>();
			}
		}
	}
}
