using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Maps.Common.Extensions;
using Maps.Common.Utils;
using Maps.Grpc.Common;
using Maps.Grpc.Clients;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.VectorGraphics;
using Rendario.Types;
using SharedAngle = Rendario.Types.Angle;
using SharedLinearUnit = Rendario.Types.LinearUnit;
using SharedPos = Rendario.SharedObjects.StagePosition;
using Length = Rendario.Applications.Perseus.Base.Types.Length;
using Angle = Rendario.Applications.Perseus.Base.Types.Angle;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
	/// <summary>
	/// Imports presets to current microscope
	/// </summary>
	public class TomographyImportService : ITomographyImportService
	{
		#region Constants

		/// <summary>
		/// Operation pipeline in history to be used for positions imports.
		/// </summary>
		private const string PipelineName = "TomographyPositionsPipeline";

		#endregion

		#region Fields

		/// <summary>
		/// The preset importer
		/// </summary>
		private readonly ITomographyPresetImporter tomographyPresetImporter;

		/// <summary>
		/// The tomography convections importer
		/// </summary>
		private readonly ITomographyTilingCorrectionsImporter tomographyTilingCorrectionsImporter;

		/// <summary>
		/// TEM Microscope manager service
		/// </summary>
		private readonly ITemMicroscopeManager temMicroscopeManager;

		/// <summary>
		/// The dialog service
		/// </summary>
		private readonly IDialogService dialogService;

		/// <summary>
		/// The TileSetTemplates service
		/// </summary>
		private readonly ITileSetTemplatesService tileSetTemplatesService;

		/// <summary>
		/// The layers manager service
		/// </summary>
		private readonly ILayersManagerService layersManagerService;

		/// <summary>
		/// The tomography data service.
		/// </summary>
		private readonly ITomographyDataService tomographyDataService;

		/// <summary>
		/// The maps GRPC client.
		/// </summary>
		private readonly IMapsGrpcClient mapsGrpcClient;

		/// <summary>
		/// The tomography to maps position converter.
		/// </summary>
		private readonly IMapsTomographyPositionConverter mapsTomographyPositionConverter;

		/// <summary>
		/// The batch parameters converter
		/// </summary>
		private readonly BatchParametersConverter batchParametersConverter;

		/// <summary>
		/// The remembered FOV context
		/// </summary>
		private FovContext currentFovContext;

		/// <summary>
		/// The remembered beam shift
		/// </summary>
		private System.Windows.Point currentBeamShift;

		/// <summary>
		/// The exposure annotation manager
		/// </summary>
		private readonly AreaAnnotationManager exposureAnnotationManager;

		/// <summary>
		/// The condition annotation manager
		/// </summary>
		private readonly AreaAnnotationManager conditionAnnotationManager;

		/// <summary>
		/// The focus annotation manager
		/// </summary>
		private readonly AreaAnnotationManager focusAnnotationManager;

		/// <summary>
		/// The tracking annotation manager
		/// </summary>
		private readonly AreaAnnotationManager trackingAnnotationManager;

		/// <summary>
		/// The rough annotation manager
		/// </summary>
		private readonly AreaAnnotationManager roughAnnotationManager;

		/// <summary>
		/// The Tomography Configuration
		/// </summary>
		private readonly ITomographyConfiguration tomographyConfiguration;

		/// <summary>
		/// The translation service
		/// </summary>
		private readonly ITranslationService translationService;

		#endregion

		#region Events

		/// <summary>
		/// Drx import failed event
		/// </summary>
		public event EventHandler ImportFailed;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ITomographyImportService" /> class.
		/// </summary>
		/// <param name="temMicroscopeManager">The tem microscope service.</param>
		/// <param name="dialogService">The dialog service.</param>
		/// <param name="dialogFactoryService">The dialog factory service.</param>
		/// <param name="dispatcherService">The dispatcher service.</param>
		/// <param name="tileSetTemplatesService">The TileSetTemplates service.</param>
		/// <param name="layersManagerService">The layers manager service.</param>
		/// <param name="tomographyDataService">The tomography data service.</param>
		/// <param name="mapsGrpcClient">The maps GRPC client.</param>
		/// <param name="mapsTomographyPositionConverter">The maps tomography position converter</param>
		/// <param name="tilingCorrectionsService">The tiling corrections service.</param>
		/// <param name="translationService">The translation service.</param>
		/// <exception cref="System.ArgumentNullException">
		/// temMicroscopeManager
		/// or
		/// dialogFactoryService
		/// or
		/// dialogService
		/// or
		/// dispatcherService
		/// or
		/// layersManagerService
		/// or
		/// tileSetTemplatesService
		/// or
		/// tomographyDataService
		/// </exception>
		public TomographyImportService(ITemMicroscopeManager temMicroscopeManager, IDialogService dialogService, IDialogFactoryService dialogFactoryService, IDispatcherService dispatcherService,
			ITileSetTemplatesService tileSetTemplatesService, ILayersManagerService layersManagerService, ITomographyDataService tomographyDataService, IMapsGrpcClient mapsGrpcClient,
			IMapsTomographyPositionConverter mapsTomographyPositionConverter, ITomographyConfiguration tomographyConfiguration, ITilingCorrectionsService tilingCorrectionsService,
			ITranslationService translationService)
		{
			var tomographyPresetValidator = new TomographyPresetValidator();
			var importerDialogs = new TomographyPresetImporterDialogs(dialogFactoryService, dialogService);
			var builder = new TemTileSetTemplateBuilder(tileSetTemplatesService);
			var instance = temMicroscopeManager.GetInnerMicroscopeImplementation();
			var presetToTemplateConverter = new PresetToTemplateConverter(builder, instance);
			tomographyPresetImporter = new TomographyPresetImporter(tileSetTemplatesService, temMicroscopeManager, dispatcherService, tomographyPresetValidator, importerDialogs,
				presetToTemplateConverter, translationService);
			tomographyTilingCorrectionsImporter = new TomographyTilingCorrectionsImporter(temMicroscopeManager, tilingCorrectionsService, dialogFactoryService, translationService);

			this.translationService = translationService;
			this.temMicroscopeManager = temMicroscopeManager;
			this.dialogService = dialogService;
			this.tileSetTemplatesService = tileSetTemplatesService;
			this.layersManagerService = layersManagerService;
			this.tomographyDataService = tomographyDataService;
			this.mapsGrpcClient = mapsGrpcClient;
			this.mapsTomographyPositionConverter = mapsTomographyPositionConverter;
			this.tomographyConfiguration = tomographyConfiguration;

			batchParametersConverter = new BatchParametersConverter();

			exposureAnnotationManager = new AreaAnnotationManager(Color.Green);
			conditionAnnotationManager = new AreaAnnotationManager(Color.Red);
			focusAnnotationManager = new AreaAnnotationManager(Color.Blue);
			trackingAnnotationManager = new AreaAnnotationManager(Color.Yellow);
			roughAnnotationManager = new AreaAnnotationManager(Color.Green);
		}

		#endregion

		#region ITomographyImportService implementation

		/// <inheritdoc />
		public void ImportPresets()
		{
			// Tiling corrections are imported before the presets when this is enabled.
			if (TemConfiguration.Current.EnableTomographyTilingCorrection)
			{
				tomographyTilingCorrectionsImporter.ImportCorrections();
			}

			tomographyPresetImporter.ImportPresetsForSupportedModes();
		}

		/// <inheritdoc />
		public void ImportBatchPositions(string fileName)
		{
			var importedPositions = GetBatchPositionsFromFile(fileName);

			if (!CheckCanImportPositions(importedPositions))
			{
				return;
			}

			var batchPositionsRootLayer = CreateBatchPositionsRootLayer(filePath: fileName);
			AddBatchPositionsToRootLayer(importedPositions, batchPositionsRootLayer);
		}

		/// <inheritdoc />
		public void UpdateBatchPositions(ILayerGroup batchPositionsRootLayer, string fileName)
		{
			// If the remembered file is gone, the user picks a new one and the root parameters are
			// repointed to it before loading. Cancelling leaves the existing layers untouched.
			if (!File.Exists(fileName))
			{
				var defaultFileName = string.Empty;
				const string filter = "Batch positions files (*.xml)|*.xml";
				const string defaultExt = "xml";

				var newFileData = dialogService.PromptForOpenFile(null, null, defaultFileName, filter, defaultExt);

				if (newFileData.Result != MessageDialog.Result.OK)
				{
					return;
				}

				fileName = newFileData.SelectedFilename;
				var parametres = tomographyDataService.GetOrCreateRootParameters(batchPositionsRootLayer);
				parametres.FilePath = fileName;
			}

			var importedPositions = GetBatchPositionsFromFile(fileName);

			if (!CheckCanImportPositions(importedPositions))
			{
				return;
			}

			// Old positions are removed only after the new file has loaded and passed validation,
			// so a failed update keeps the previous layers.
			RemoveOldPositions(batchPositionsRootLayer);
			AddBatchPositionsToRootLayer(importedPositions, batchPositionsRootLayer);
		}

		/// <inheritdoc />
		public void UpdateBatchPositionsViaGrpcServer()
		{
			var (selectedChannelId, instanceId, grpcBatchPositions) = mapsGrpcClient.GetBatchPositionsFromSelectedChannel();

			// Return if the file is not selected by user
			if (instanceId == null)
			{
				return;
			}

			var batchPositionsList = new BatchPositionsList()
			{
				IdentityKey = instanceId,
				BatchPositions = new List<BatchPositionParameters>()
			};

			// Convert the batch positions from grpc to batch position parameters
			foreach (var grpcBatchPosition in grpcBatchPositions)
			{
				batchPositionsList.BatchPositions.Add(batchParametersConverter.ConvertToBatchPositionParameters(grpcBatchPosition));
			}

			if (!CheckCanImportPositions(batchPositionsList.BatchPositions))
			{
				return;
			}

			CreateOrUpdateBatchPositions(selectedChannelId, instanceId, batchPositionsList);
		}

		/// <summary>
		/// Creates or updates the batch positions from grpc.
		/// </summary>
		/// <param name="selectedChannelId">The selected channel id.</param>
		/// <param name="instanceId">The instance id.</param>
		/// <param name="batchPositionsList">The batch positions list.</param>
		private void CreateOrUpdateBatchPositions(string selectedChannelId, string instanceId, BatchPositionsList batchPositionsList)
		{
			var grpcBatchPositionGroups = new List<(ILayerGroup, BatchPositionRootParameters)>();

			// Find if any grpc batch positions layer exists with the selected channel
			foreach (var layer in layersManagerService.GetAllLayers())
			{
				if (layer is ILayerGroup layerGroup)
				{
					var tomographyRootGroup = tomographyDataService.GetRootParameters(layerGroup);

					// Root groups with no file path are taken as gRPC-fed sessions. All of them
					// are marked inactive first, so only the one matched below ends up active.
					if (tomographyRootGroup != null && string.IsNullOrEmpty(tomographyRootGroup.FilePath))
					{
						tomographyRootGroup.IsActiveGrpcSession = false;
						grpcBatchPositionGroups.Add((layerGroup, tomographyRootGroup));
					}
				}
			}

			foreach (var grpcBatchPositionGroup in grpcBatchPositionGroups)
			{
				if (grpcBatchPositionGroup.Item2.SessionId == selectedChannelId)
				{
					// The same channel with the same instance id is already shown, so it is only
					// reactivated and its layers are left as they are.
					if (grpcBatchPositionGroup.Item2.IdentityKey == instanceId)
					{
						grpcBatchPositionGroup.Item2.IsActiveGrpcSession = true;
						return;
					}

					// Remove old layers
					foreach (var layer in grpcBatchPositionGroup.Item1.Layers.ToList())
					{
						layersManagerService.DeleteLayer(layer);
					}

					grpcBatchPositionGroup.Item2.IdentityKey = instanceId;
					grpcBatchPositionGroup.Item2.IsActiveGrpcSession = true;
					AddBatchPositionsToRootLayer(batchPositionsList.BatchPositions, grpcBatchPositionGroup.Item1);
					return;
				}
			}

			// If no layers found then create a new layerGroup
			var batchPositionsRootLayer = CreateBatchPositionsRootLayer(layerName: selectedChannelId);

			// Add the identifier to root parameters
			var parameteres = tomographyDataService.GetOrCreateRootParameters(batchPositionsRootLayer);
			parameteres.SessionId = selectedChannelId;
			parameteres.IdentityKey = instanceId;
			parameteres.IsActiveGrpcSession = true;
			AddBatchPositionsToRootLayer(batchPositionsList.BatchPositions, batchPositionsRootLayer);
		}

		/// <summary>
		/// Removes the old positions from the root layer
		/// </summary>
		/// <param name="batchPositionsRootLayer">The batch positions root layer.</param>
		private void RemoveOldPositions(ILayerGroup batchPositionsRootLayer)
		{
			// Copied for the same reason: DeleteLayer changes the group's Layers while the loop
			// runs.
			foreach (var layer in batchPositionsRootLayer.Layers.ToList())
			{
				layersManagerService.DeleteLayer(layer);
			}
		}

		/// <summary>
		/// Checks if can import positions.
		/// </summary>
		/// <param name="importedPositions">The imported positions.</param>
		/// <returns>If can import positions</returns>
		private bool CheckCanImportPositions(List<BatchPositionParameters> importedPositions)
		{
			// A null list means nothing to import; this return raises no ImportFailed event and
			// shows no message.
			if (importedPositions == null)
			{
				return false;
			}

			if (!AreRequiredPresetsImported(importedPositions))
			{
				dialogService.ShowMessage(Resources.TomographyImportService_ImportBatchPositions_ImportPositionsError, Resources.TomographyImportService_ImportBatchPositions_MissingRequiredPresets,
					MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Warning);

				ImportFailed?.Invoke(this, EventArgs.Empty);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets the batch positions from file.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <returns>Batch positions</returns>
		private List<BatchPositionParameters> GetBatchPositionsFromFile(string filePath)
		{
			using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				var batchPositionParameters = Maps.Common.Utils.DataContractSerializer.Deserialize<BatchPositionsList>(fileStream);

				return batchPositionParameters.BatchPositions;
			}
		}

		/// <summary>
		/// Creates the batch positions root layer.
		/// </summary>
		/// <param name="layerName">Name of the layer.</param>
		/// <param name="filePath">The file path.</param>
		/// <returns>Layer group</returns>
		private ILayerGroup CreateBatchPositionsRootLayer(string layerName = null, string filePath = null)
		{
			// The callback runs inside CreateLayerGroup, so the plugin id, lock and root
			// parameters are set as the group is created.
			LayerGroupCallback layerGroupCallback = newlayer =>
			{
				// Set the tomography guid
				newlayer.PluginGuid = PluginGuidHolder.Guid;

				// Lock the layer.
				newlayer.Permissions &= ~LayerPermission.ReadWriteLayerDescription;
				newlayer.IsExpanded = true;

				// Create root parameters
				var parameteres = tomographyDataService.GetOrCreateRootParameters(newlayer);
				parameteres.FilePath = filePath;
			};

			return layersManagerService.CreateLayerGroup(layerName ?? translationService.Translate(Resources.TomographyImportService_ImportBatchPositions_TomographyBatchPositionsLayerGroupName), null, false, layerGroupCallback);
		}
		#endregion

		/// <summary>
		/// Adds the batch positions to root layer.
		/// </summary>
		/// <param name="importedPositions">The imported positions.</param>
		/// <param name="batchPositionsRootLayer">The batch positions root layer.</param>
		private void AddBatchPositionsToRootLayer(List<BatchPositionParameters> importedPositions, ILayerGroup batchPositionsRootLayer)
		{
			//Remember current position
			currentFovContext = temMicroscopeManager.GetCurrentFovContext();
			currentBeamShift = temMicroscopeManager.GetBeamShift(currentFovContext);

			// List.Reverse mutates the caller's list in place, so the imported positions end up in
			// reverse order after this call; layer groups are created in reverse order, presumably
			// so the listing shows the first position on top if new groups are inserted at the
			// top.
			importedPositions.Reverse();
			foreach (var position in importedPositions)
			{
				//create position layer
				var layerGroup = layersManagerService.CreateLayerGroup(position.Name, batchPositionsRootLayer, false, null);
				// Position groups lose import and export permission.
				layerGroup.Permissions &= ~LayerPermission.ImportExport;
				layerGroup.PluginGuid = PluginGuidHolder.Guid;

				//Create parameter
				var positionParameters = tomographyDataService.GetOrCreateParameters(layerGroup);
				//Assign positions data
				tomographyDataService.SetUpBatchPositionGroupParameters(position, positionParameters);

				// Takes the text after the first underscore as the position id. If there is no
				// underscore, IndexOf returns -1, so the whole name is used. For example, "Pos_12"
				// gives "12".
				var positionId = position.Name.Substring(position.Name.IndexOf("_") + 1);
				var instrumentMode = TomographyConverter.ConvertInstrumentMode(position.OperatingMode);

				//Export prest names from batch position:

				var presetTypeExposure = PresetType.Exposure;
				var presetTypeSearch = PresetType.Search;

				//Get presets for modes
				var exposureTemplate = GetPresetTemplate(instrumentMode, presetTypeExposure);
				var searchTemplate = GetPresetTemplate(instrumentMode, presetTypeSearch);

				// Calculate batch position coordinates without shifts for Exposure/Search template
				positionParameters.StagePositionWithCorrections = CalculateAbsolutePosition(positionParameters.StagePosition, 0, 0);

				//Create groups batch position
				if (position.UsePhasePlate)
				{
					CreateArea("C" + positionId, layerGroup, conditionAnnotationManager, positionParameters,
						position.ConditionTemplateAreaParameters,
						exposureTemplate, searchTemplate, instrumentMode);
				}

				// Focus and tracking areas are hidden when low dose is off; condition and exposure
				// areas always stay visible.
				CreateArea("F" + positionId, layerGroup, focusAnnotationManager, positionParameters, position.FocusTemplateAreaParameters,
					exposureTemplate, searchTemplate, instrumentMode, position.LowDoseEnabled);

				CreateArea("T" + positionId, layerGroup, trackingAnnotationManager, positionParameters,
					position.TrackingTemplateAreaParameters, exposureTemplate, searchTemplate, instrumentMode, position.LowDoseEnabled);

				var exposureTemplateList = new List<ITemplateAreaParameters>() { position.ExposureTemplateAreaParameters };
				if (position.AdditionalExposureTemplateAreas != null)
				{
					exposureTemplateList.AddRange(position.AdditionalExposureTemplateAreas);
				}

				var exposureCount = exposureTemplateList.Count;
				foreach (var exposureTemplateArea in exposureTemplateList.ToArray().Reverse())
				{
					// Exposure areas are walked in reverse, counting down, so numbering matches
					// list order. With three areas, the first listed gets ".1" and the last gets
					// ".3". A single area gets no suffix.
					var counter = exposureTemplateList.Count > 1 ? $".{exposureCount--}" : string.Empty;
					CreateArea("E" + positionId + counter, layerGroup, exposureAnnotationManager, positionParameters, exposureTemplateArea,
						exposureTemplate, searchTemplate, instrumentMode);
				}

				//Create rough area
				CreateRoughArea(layerGroup, roughAnnotationManager, positionParameters.StagePosition, exposureTemplate, searchTemplate, instrumentMode);

				//collapse created group
				layerGroup.IsExpanded = false;
			}
		}

		/// <summary>
		/// Are the presets imported?
		/// </summary>
		/// <param name="importedPositions">The imported positions.</param>
		/// <returns>If presets are imported</returns>
		private bool AreRequiredPresetsImported(List<BatchPositionParameters> importedPositions)
		{
			// An empty list passes the check, so the import goes on and creates a root group with
			// no positions in it.
			if (importedPositions.Count == 0)
			{
				return true;
			}

			// Every operating mode used by the positions is checked.
			var modes = importedPositions.Select(x => TomographyConverter.ConvertInstrumentMode(x.OperatingMode)).Distinct();
			return modes.All(currentMode => IsPresetImported(currentMode, PresetType.Exposure) && IsPresetImported(currentMode, PresetType.Search));
		}

		/// <summary>
		/// Determines whether the presetType is imported.
		/// </summary>
		/// <param name="instrumentMode">The instrument mode.</param>
		/// <param name="presetType">Type of the preset.</param>
		/// <returns>true if preset is imported; otherwise false</returns>
		private bool IsPresetImported(InstrumentMode instrumentMode, PresetType presetType)
		{
			return GetPresetTemplate(instrumentMode, presetType) != null;
		}

		/// <summary>
		/// Gets the preset template.
		/// </summary>
		/// <param name="mode">The mode.</param>
		/// <param name="presetType">Type of the preset.</param>
		/// <returns>Tilese set template</returns>
		private ITileSetTemplate GetPresetTemplate(InstrumentMode mode, PresetType presetType)
		{
			// Templates whose plugin parameters are not IPresetParameters are skipped.
			return tileSetTemplatesService.Templates.FirstOrDefault(x =>
				InstrumentModeConverter.StringToInstrumentMode(x.Mode) == mode && x.PluginParametersObject is IPresetParameters presetParameters && presetParameters.PresetType == presetType);
		}

		/// <summary>
		/// Creates an area.
		/// </summary>
		/// <param name="areaName">Name of the area.</param>
		/// <param name="layerGroup">The layer group.</param>
		/// <param name="annotationManager">The annotation manager.</param>
		/// <param name="positionParameters">The position parameters.</param>
		/// <param name="areaParameters">The area parameters.</param>
		/// <param name="exposureTemplate">The exposure template.</param>
		/// <param name="searchTemplate">The search template.</param>
		/// <param name="instrumentMode">The instrument mode.</param>
		/// <param name="isVisible">Is visible.</param>
		private void CreateArea(string areaName, ILayerGroup layerGroup, IAnnotationManager annotationManager, BatchPositionGroupParameters positionParameters, ITemplateAreaParameters areaParameters, ITileSetTemplate exposureTemplate, ITileSetTemplate searchTemplate, InstrumentMode instrumentMode, bool isVisible = true)
		{
			// Areas without both coordinates are skipped silently, so an empty template area gives
			// no layer at all.
			if (areaParameters.PositionX == null || areaParameters.PositionY == null)
			{
				return;
			}

			// exposureTemplate must not be null here; CheckCanImportPositions confirms the presets
			// exist for every position's mode.
			var templateParameters = exposureTemplate.PluginParametersObject as ITemAcquisitionParameters;

			// Calculate batch position area coordinates with relative shifts
			var absolutePosition = CalculateAbsolutePosition(positionParameters.StagePosition, areaParameters.PositionX.Value, areaParameters.PositionY.Value);

			var areaLayer = layersManagerService.CreateAnnotationLayer(areaName, layerGroup, absolutePosition, Angle.Empty, Length.Empty, Length.Empty, annotationManager, false, true, false, false);
			areaLayer.Visible = isVisible;
			areaLayer.Permissions &= ~(LayerPermission.ReadWritePosition | LayerPermission.ReadWriteRotation | LayerPermission.ReadWriteRelativePosition | LayerPermission.Selectable);

			double? beamDiameter = null;
			double fovWidth = exposureTemplate.TileLayer.TileHfw.Meters;
			double fovHeight = exposureTemplate.TileLayer.TileVfw.Meters;

			switch (templateParameters)
			{
				case IAcquisitionParametersTemEftem temEftemTemplate:
					beamDiameter = temEftemTemplate.IlluminatedArea;
					areaLayer.MinVisibleLength = new Rendario.Applications.Perseus.Base.Types.Length(beamDiameter ?? fovWidth, Rendario.Applications.Perseus.Base.Types.Length.LengthUnit.Meters);
					// The EFTEM illuminated area sets both the visible threshold and the beam
					// circle. Without it the circle falls back to the FOV diagonal: 3 by 4 m gives
					// 5 m.
					beamDiameter = beamDiameter ?? Math.Sqrt(Math.Pow(fovWidth, 2) + Math.Pow(fovHeight, 2));
					break;
				case IAcquisitionParametersStem stemTemplate:
					if (stemTemplate.CameraLength != null)
					{
						areaLayer.MinVisibleLength = new Rendario.Applications.Perseus.Base.Types.Length(stemTemplate.CameraLength.Value,
							Rendario.Applications.Perseus.Base.Types.Length.LengthUnit.Meters);
					}

					break;
			}

			SetAreaShape(areaLayer, fovWidth, fovHeight, beamDiameter);
			areaLayer.Rotation = PluginTypeConversions.ToBaseType(exposureTemplate.TileLayer.ScanRotation);

			var areaParametersFromGui = tomographyDataService.GetOrCreateParameters(areaLayer);
			tomographyDataService.SetUpBatchPositionAreaParameters(areaParameters, areaParametersFromGui);

			// The stored stage position subtracts the relative position the same way
			// CalculateAbsolutePosition does, but without the conversion, so it holds the
			// uncorrected coordinates while StagePositionWithCorrections holds the converted ones.
			areaParametersFromGui.StagePosition = new Position(positionParameters.StagePosition.X - areaParametersFromGui.RelativePosition.X, positionParameters.StagePosition.Y - areaParametersFromGui.RelativePosition.Y,
				positionParameters.StagePosition.Z, positionParameters.StagePosition.R, positionParameters.StagePosition.AT, positionParameters.StagePosition.BT);

			areaParametersFromGui.StagePositionWithCorrections = absolutePosition;

			if (areaParametersFromGui.Defocus == null)
			{
				areaParametersFromGui.Defocus = positionParameters.Defocus;
			}

			if (areaParametersFromGui.TemplateAreaType == TemplateAreaType.ExposureArea)
			{
				areaLayer.Notes = areaParameters is IExposureTemplateAreaParameters exposureAreaParameters ? exposureAreaParameters.Comment : positionParameters.Comment;
			}
		}

		/// <summary>
		/// Creates the rough area.
		/// </summary>
		/// <param name="layerGroup">The layer group.</param>
		/// <param name="annotationManager">The annotation manager.</param>
		/// <param name="stagePosition">The stage position data.</param>
		/// <param name="exposureTemplate">The exposure template.</param>
		/// <param name="searchTemplate">The search template.</param>
		/// <param name="instrumentMode">The instrument mode.</param>
		private void CreateRoughArea(ILayerGroup layerGroup, IAnnotationManager annotationManager, Position stagePosition,
			ITileSetTemplate exposureTemplate, ITileSetTemplate searchTemplate, InstrumentMode instrumentMode)
		{
			var templateParameters = exposureTemplate.PluginParametersObject as ITemAcquisitionParameters;

			//Calculate position without correction for creation rough area as area in point X=0,Y=0
			var y0X0Position = CalculateAbsolutePosition(stagePosition, 0, 0);

			// Create the rough area rectangle layer.
			var areaLayer = layersManagerService.CreateAnnotationLayer(layerGroup.DisplayName, layerGroup, y0X0Position, Angle.Empty, Length.Empty, Length.Empty, annotationManager, true, true, false, false);

			// Lock the selection of the layer to forbid selecting it by the user
			// unless the user explicitly selects it from the tools panel
			areaLayer.Permissions &= ~LayerPermission.Selectable;
			areaLayer.Permissions &= ~LayerPermission.ReadWritePosition;
			areaLayer.Permissions &= ~LayerPermission.ReadWriteRelativePosition;

			// Set the real rough area shape
			switch (templateParameters)
			{
				case IAcquisitionParametersTemEftem temEftemTemplate:
					areaLayer.MinVisibleLength = new Rendario.Applications.Perseus.Base.Types.Length(temEftemTemplate.IlluminatedArea ?? exposureTemplate.TileLayer.TileHfw.Meters, Rendario.Applications.Perseus.Base.Types.Length.LengthUnit.Meters);

					break;
				case IAcquisitionParametersStem stemTemplate:
					if (stemTemplate.CameraLength != null)
					{
						areaLayer.MinVisibleLength = new Rendario.Applications.Perseus.Base.Types.Length(stemTemplate.CameraLength.Value, Rendario.Applications.Perseus.Base.Types.Length.LengthUnit.Meters);
					}

					break;
			}
			SetRoughAreaShape(areaLayer);
			areaLayer.Rotation = PluginTypeConversions.ToBaseType(exposureTemplate.TileLayer.ScanRotation);
		}

		/// <summary>
		/// Sets the area shape.
		/// </summary>
		/// <param name="areaLayer">The area layer.</param>
		/// <param name="fovWidth">Width of the fov.</param>
		/// <param name="fovHeight">Height of the fov.</param>
		/// <param name="beamDiameter">The beam diameter.</param>
		private void SetAreaShape(IAnnotationLayer areaLayer, double fovWidth, double fovHeight, double? beamDiameter)
		{
			if (beamDiameter != null)
			{
				var beamObject = new EllipseObject(new PointD(0, 0), beamDiameter.Value, beamDiameter.Value, SharedLinearUnit.Meters, AllowedViewType.PrecisionView);
				areaLayer.VectorGraphics.Add(beamObject);
			}

			var fovObject = new RectangleObject(new PointD(0, 0), fovWidth, fovHeight, SharedLinearUnit.Meters, AllowedViewType.PrecisionView);
			areaLayer.VectorGraphics.Add(fovObject);
		}

		/// <summary>
		/// Sets the rough area shape.
		/// </summary>
		/// <param name="areaLayer">The area layer.</param>
		private void SetRoughAreaShape(IAnnotationLayer areaLayer)
		{
			// This size is in viewport units, with no linear unit, so the marker keeps its screen
			// size at any zoom.
			const int roughSize = 30;

			// Set the default rough area shape
			var rectRoughAreaObject = new RectangleObject(new PointD(0, 0), roughSize, roughSize, null, AllowedViewType.Viewport, null, 0.4);
			var crossHairRoughAreaObject = new CrossHairObject(new PointD(0, 0), roughSize, roughSize, null, true, AllowedViewType.Viewport);

			// Assign the objects to the layers list of vector graphics
			areaLayer.VectorGraphics.Add(rectRoughAreaObject);
			areaLayer.VectorGraphics.Add(crossHairRoughAreaObject);
		}

		/// <summary>
		/// Calculate absolute position shifted with relative coordinates
		/// </summary>
		/// <param name="stagePosition">The stage position data without corrections</param>
		/// <param name="relX">The relative x coordinate</param>
		/// <param name="relY">The relative y coordinate</param>
		/// <returns></returns>
		private Position CalculateAbsolutePosition(Position stagePosition, double relX, double relY)
		{
			// Remember stage Position
			var sharedPosition = new SharedPos(
				(stagePosition.X?.Meters ?? 0) - relX,
				(stagePosition.Y?.Meters ?? 0) - relY,
				stagePosition.Z?.Meters ?? 0,
				stagePosition.AT?.Degrees ?? 0,
				stagePosition.BT?.Degrees ?? 0);
			// The preset used for position conversion follows the microscope's current mode, not
			// the mode of the imported position, so the same file can give different coordinates
			// depending on the live instrument state.
			var instrumentPresetType = currentFovContext.InstrumentMode == InstrumentMode.Stem
				? tomographyConfiguration.StemBatchPositionPreset //Use stem position StemBatchPositionPreset
				: tomographyConfiguration.BatchPositionPreset; //Use tem position BatchPositionPreset

			// Calculate batch position coordinates without shifts for Exposure/Search template
			return mapsTomographyPositionConverter.ConvertTomographyPositionToMapsPosition(sharedPosition, instrumentPresetType, currentFovContext.InstrumentMode, currentBeamShift);
		}
	}
}
