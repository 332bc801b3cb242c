/*
 * Keeps Phenom acquisition parameters in step across the tile layers of a collection. The
 * constructor registers UpdateAcquistionParameters as the base class's update action for
 * PhenomAcquisitionParameters and fills the base black-out list. SetupTileLayer then hooks each
 * layer's cached parameter object, so every PropertyChanged is queued with the layer, the
 * collection id and the property name. When the update action runs for a source and a target
 * layer, the property name picks one value to copy. Dotted names such as
 * "FocusSettings.InterpolationData.StageLocation1" are peeled one segment at a time through the
 * nested Sync methods.
 */
using Maps.Plugin.Phenom.Manager.Types;
using Maps.Plugin.Phenom.Manager.Acq_parameters;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.Services.TileLayerSyncService;
using System;
using System.Linq;

namespace Maps.Plugin.Phenom.Manager.ArrayTomo
{
    public class PhenomTileLayerCollectionSynchronizer : BaseTileLayerCollectionSynchronizer
    {
        /// <summary>
        /// Gives the parameter object for each layer. The same cache is read both when subscribing
        /// and when copying, so both sides see whatever object it returns for a layer.
        /// </summary>
        private ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;

        public override Guid pluginGuid => PluginGuidHolder.Guid;

        public PhenomTileLayerCollectionSynchronizer(ILayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache)
        {
            this.tileLayerDataCache = tileLayerDataCache;

            // Entries in this dictionary are keyed by the type of the changed object, which
            // matches the type that SetupTileLayer passes to QueueChange.
            UpdateActionForTypeDictionary.Add(typeof(PhenomAcquisitionParameters), UpdateAcquistionParameters);

            PopulateBlackList();
        }

        protected override void SetupTileLayer(ITileLayer tileLayer, Guid collectionId)
        {
            // Base setup runs first, and the parameter subscription is added after it.
            base.SetupTileLayer(tileLayer, collectionId);

            // GetParameters is evaluated once here, so only the object the cache returns at setup
            // time is observed. The lambda captures tileLayer and collectionId, so each queued
            // change names the layer that raised it.
            tileLayerDataCache.GetParameters(tileLayer).PropertyChanged += (sender, args) =>
            {
                QueueChange(tileLayer, collectionId, typeof(PhenomAcquisitionParameters), args.PropertyName);
            };
        }

        /// <summary>
        /// Copies the single value named by propertyChanged from the source's parameters to the
        /// target's. A name without dots is a top-level property. For example,
        /// "EdsParameters.Elements" splits into two items, and "EdsParameters" routes "Elements" to
        /// SyncEdsParameters. Any name that reaches this method without a matching case throws
        /// ArgumentException.
        /// </summary>
        public void UpdateAcquistionParameters(string propertyChanged, ITileLayer source, ITileLayer target)
        {
            PhenomAcquisitionParameters sourceParams = tileLayerDataCache.GetParameters(source);
            PhenomAcquisitionParameters targetParams = tileLayerDataCache.GetParameters(target);

            var items = propertyChanged.Split('.');
            if(items.Length == 1)
            {
                switch (propertyChanged)
                {
                    case nameof(PhenomAcquisitionParameters.Hdr):
                        targetParams.Hdr = sourceParams.Hdr;
                        break;
                    case nameof(PhenomAcquisitionParameters.Detector):
                        targetParams.Detector = sourceParams.Detector;
                        break;
                    case nameof(PhenomAcquisitionParameters.Hfw):
                        targetParams.Hfw = sourceParams.Hfw;
                        break;
                    case nameof(PhenomAcquisitionParameters.Brightness):
                        targetParams.Brightness = sourceParams.Brightness;
                        break;
                    case nameof(PhenomAcquisitionParameters.Contrast):
                        targetParams.Contrast = sourceParams.Contrast;
                        break;
                    case nameof(PhenomAcquisitionParameters.FrameCount):
                        targetParams.FrameCount = sourceParams.FrameCount;
                        break;
                    case nameof(PhenomAcquisitionParameters.HighVoltage):
                        targetParams.HighVoltage = sourceParams.HighVoltage;
                        break;
                    case nameof(PhenomAcquisitionParameters.Resolution):
                        targetParams.Resolution = sourceParams.Resolution;
                        break;
                    case nameof(PhenomAcquisitionParameters.SpotSize):
                        targetParams.SpotSize = sourceParams.SpotSize;
                        break;
                    case nameof(PhenomAcquisitionParameters.AutoFunctionSelectedTileLists):
                        targetParams.AutoFunctionSelectedTileLists = sourceParams.AutoFunctionSelectedTileLists;
                        break;
                    case nameof(PhenomAcquisitionParameters.Vacuum):
                        targetParams.Vacuum = sourceParams.Vacuum;
                        break;
                    default:
                        throw new ArgumentException("updating for property " + propertyChanged + " is missing!");
                }
            }
            else
            {
                switch (items[0])
                {
                    case nameof(PhenomAcquisitionParameters.EdsParameters):
                        SyncEdsParameters(GetSubPropertyName(propertyChanged), sourceParams, targetParams);
                        break;
                    case nameof(PhenomAcquisitionParameters.FocusSettings):
                        SyncFocusSettings(GetSubPropertyName(propertyChanged), sourceParams, targetParams);
                        break;
                    // Any dotted AutoFunctionsSettings name replaces the whole
                    // AutoFunctionsSettings value on the target rather than one sub-property.
                    case nameof(PhenomAcquisitionParameters.AutoFunctionsSettings):
                        targetParams.AutoFunctionsSettings = sourceParams.AutoFunctionsSettings;
                        break;
                    default:
                        throw new ArgumentException("updating for property " + propertyChanged + " is missing!");
                }
            }
        }

        /// <summary>
        /// Handles the part after "EdsParameters." and assigns into the target's existing
        /// EdsParameters object rather than replacing it.
        /// </summary>
        private void SyncEdsParameters(string propertyChanged, PhenomAcquisitionParameters sourceParams, PhenomAcquisitionParameters targetParams)
        {
            switch (propertyChanged)
            {
                case nameof(EdsParameters.PerformEdsAcquisition):
                    targetParams.EdsParameters.PerformEdsAcquisition = sourceParams.EdsParameters.PerformEdsAcquisition;
                    break;
                case nameof(EdsParameters.EdsResolutionOption):
                    targetParams.EdsParameters.EdsResolutionOption = sourceParams.EdsParameters.EdsResolutionOption;
                    break;
                case nameof(EdsParameters.Elements):
                    targetParams.EdsParameters.Elements = sourceParams.EdsParameters.Elements;
                    break;
                case nameof(EdsParameters.EdsDwellTimeInMilliseconds):
                    targetParams.EdsParameters.EdsDwellTimeInMilliseconds = sourceParams.EdsParameters.EdsDwellTimeInMilliseconds;
                    break;
                default:
                    throw new ArgumentException("updating for EDS property " + propertyChanged + " is missing!");
            }
        }

        /// <summary>
        /// Handles the part after "FocusSettings.", which may itself be dotted.
        /// "InterpolationData.WorkingDistance2" is passed on to SyncInterpolatedFocusSettings as
        /// "WorkingDistance2", while a single name is copied here.
        /// </summary>
        private void SyncFocusSettings(string propertyChanged, PhenomAcquisitionParameters sourceParams, PhenomAcquisitionParameters targetParams)
        {
            var items = propertyChanged.Split('.');
            if (items.Length == 1)
            {
                switch (propertyChanged)
                {
                    // FixedWorkingDistance is accepted without copying anything, so it neither
                    // syncs nor throws.
                    case nameof(IFocusSettings.FixedWorkingDistance):
                        break;
                    case nameof(IFocusSettings.CurrentFocusStrategy):
                        targetParams.FocusSettings.CurrentFocusStrategy = sourceParams.FocusSettings.CurrentFocusStrategy;
                        break;
                    // A plain InterpolationData change replaces the whole interpolation object,
                    // whereas dotted names copy one field below.
                    case nameof(IFocusSettings.InterpolationData):
                        targetParams.FocusSettings.InterpolationData = sourceParams.FocusSettings.InterpolationData;
                        break;
                    default:
                        throw new ArgumentException("updating for focus property " + propertyChanged + " is missing!");
                }
            }
            else if(items[0] == nameof(IFocusSettings.InterpolationData))
            {
                SyncInterpolatedFocusSettings(GetSubPropertyName(propertyChanged), sourceParams, targetParams);
            }
            else
            {
                throw new ArgumentException("updating for focus property " + propertyChanged + " is missing!");
            }
        }

        /// <summary>
        /// Copies one stage location or working distance of the three interpolation points into the
        /// target's existing InterpolationData object.
        /// </summary>
        private void SyncInterpolatedFocusSettings(string propertyChanged, PhenomAcquisitionParameters sourceParams, PhenomAcquisitionParameters targetParams)
        {
            switch (propertyChanged)
            {
                case nameof(FocusInterpolationData.StageLocation1):
                    targetParams.FocusSettings.InterpolationData.StageLocation1 = sourceParams.FocusSettings.InterpolationData.StageLocation1;
                    break;
                case nameof(FocusInterpolationData.StageLocation2):
                    targetParams.FocusSettings.InterpolationData.StageLocation2 = sourceParams.FocusSettings.InterpolationData.StageLocation2;
                    break;
                case nameof(FocusInterpolationData.StageLocation3):
                    targetParams.FocusSettings.InterpolationData.StageLocation3 = sourceParams.FocusSettings.InterpolationData.StageLocation3;
                    break;
                case nameof(FocusInterpolationData.WorkingDistance1):
                    targetParams.FocusSettings.InterpolationData.WorkingDistance1 = sourceParams.FocusSettings.InterpolationData.WorkingDistance1;
                    break;
                case nameof(FocusInterpolationData.WorkingDistance2):
                    targetParams.FocusSettings.InterpolationData.WorkingDistance2 = sourceParams.FocusSettings.InterpolationData.WorkingDistance2;
                    break;
                case nameof(FocusInterpolationData.WorkingDistance3):
                    targetParams.FocusSettings.InterpolationData.WorkingDistance3 = sourceParams.FocusSettings.InterpolationData.WorkingDistance3;
                    break;
                default:
                    throw new ArgumentException("updating for interpolated focus property " + propertyChanged + " is missing!");

            }
        }

        /// <summary>
        /// Adds names to the base class's PropertyBlackOutList. Three are literal strings, and
        /// three are the parameter sub-object names that UpdateAcquistionParameters also routes
        /// when they arrive dotted.
        /// </summary>
        private void PopulateBlackList()
        {
            PropertyBlackOutList.Add("DisplayPlaneIndex");
            PropertyBlackOutList.Add("ReferencePlaneIndex");
            PropertyBlackOutList.Add("Planes");
            PropertyBlackOutList.Add(nameof(PhenomAcquisitionParameters.FocusSettings));
            PropertyBlackOutList.Add(nameof(PhenomAcquisitionParameters.EdsParameters));
            PropertyBlackOutList.Add(nameof(PhenomAcquisitionParameters.AutoFunctionsSettings));
        }

        /// <summary>
        /// Drops the first dot-separated segment and rejoins the rest, so
        /// "FocusSettings.InterpolationData.StageLocation1" gives
        /// "InterpolationData.StageLocation1". A name with no dot throws InvalidOperationException,
        /// and the callers here only use this method after a split gave more than one item.
        /// </summary>
        private string GetSubPropertyName(string property)
        {
            var items = property.Split('.').ToList();

            if (items.Count == 1)
            {
                throw new InvalidOperationException("property passed must have a sub property to pull from");
            }

            items.RemoveAt(0);
            string subProperty = "";
            foreach (var item in items)
            {
                subProperty = subProperty + item + ".";
            }

            // Each segment was appended with a trailing dot, so trimming removes the last one:
            // "a.b.c" builds "b.c." and returns "b.c".
            return subProperty.TrimEnd('.');
        }
    }
}
