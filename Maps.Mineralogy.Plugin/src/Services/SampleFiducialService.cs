/*
 * Places, tracks and looks up fiducial marker layers for the sample areas of the current holder.
 * CreateFiducial turns a stage point into a zero-size annotation layer under a group named after
 * the sample area. It replaces any earlier fiducial with the same id in that area and stores the
 * area Guid and id in the layer's fiducial data. Two dictionaries index the fiducial layers both
 * ways, by sample area Guid and by layer. They are kept in step by CreateFiducial, by the
 * layer-removed handler and by a full rebuild from the layers' fiducial data whenever the current
 * project changes. A separate lookup finds which non-reference sample area of the current holder
 * contains a stage point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Types;
using Maps.Common.Pyramid;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Length = Rendario.Applications.Perseus.Base.Types.Length;
using Angle = Rendario.Applications.Perseus.Base.Types.Angle;
using Maps.Common.Utils;

namespace Maps.Mineralogy.Plugin.Services
{
    public class SampleFiducialService : ISampleFiducialService
    {
        private readonly IHolderService holderService;
        private readonly IMicroscopeManager currentMicroscopeManager;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ILayersManagerService layersMangerService;
        private readonly IAnnotationManager mineralgoyAnnotationManager;
        private readonly ISelectionService selectionService;

        /// <summary>
        /// Sample area Guid to its fiducial layers, the inverse of
        /// FiducialLayerToHolderAreaIdCache; every change must touch both so lookups from either
        /// side agree.
        /// </summary>
        public Dictionary<Guid, List<IAnnotationLayer>> SampleAreaIdToFiducialsCache =
            new Dictionary<Guid, List<IAnnotationLayer>>();

        /// <summary>
        /// Fiducial layer to the Guid of its sample area, used by the layer-removed handler to find
        /// which list the layer must leave.
        /// </summary>
        public Dictionary<IAnnotationLayer, Guid> FiducialLayerToHolderAreaIdCache =
            new Dictionary<IAnnotationLayer, Guid>();
        
        public SampleFiducialService(IHolderService holderService, IMicroscopeManager microscopeManager,
            IMineralogyLayerDataService mineralogyLayerDataService,
            ILayersManagerService layersMangerService,
            IAnnotationManager mineralogyAnnotationManager,
            IProjectManagerService projectManagerService,
            ISelectionService selectionService)
        {
            this.holderService = holderService;
            this.currentMicroscopeManager = microscopeManager;
            this.mineralogyLayerDataService = mineralogyLayerDataService;

            this.layersMangerService = layersMangerService;
            this.mineralgoyAnnotationManager = mineralogyAnnotationManager;
            this.selectionService = selectionService;
            // These subscriptions keep both caches in step when a layer is removed elsewhere and
            // reseed them from the layers of each newly current project; projectManagerService
            // itself is not stored.
            layersMangerService.LayerRemoved += LayersMangerService_LayerRemoved;
            projectManagerService.CurrentProjectPostChanged += ProjectManagerService_CurrentProjectPostChanged;
        }
        public void CreateFiducial(PointD stageLocation, ISampleAreaDefinition sampleAreaForFiducial, int fiducialId)
        {
            var sampleAreaName = sampleAreaForFiducial.Name;
            Guid guidForSampleArea = sampleAreaForFiducial.Guid;
            ILayerGroup layerGroupForFiducial = GetOrCreateLayerGroupForFiducial(sampleAreaName);
            var fiducialPosition = PointToStagePosition(stageLocation);

            // The first fiducial of an area gets an empty list; for a known area, any fiducial
            // with the same fiducialId is deleted so each id appears at most once within the area.
            if (!SampleAreaIdToFiducialsCache.ContainsKey(guidForSampleArea))
            {
                SampleAreaIdToFiducialsCache.Add(guidForSampleArea, new List<IAnnotationLayer>());
            }
            else if (SampleAreaIdToFiducialsCache[guidForSampleArea].Any())
            {
                // ToList copies the list so entries can be removed from the original during the
                // loop.
                foreach (var fiducialLayer in SampleAreaIdToFiducialsCache[guidForSampleArea].ToList())
                {
                    if (mineralogyLayerDataService.GetFiducialDataForAnnotationLayer(fiducialLayer).FiducialId == fiducialId)
                    {
                        layersMangerService.DeleteLayer(fiducialLayer);
                        // Remove on an entry that is already gone just returns false, so it does
                        // not matter whether deleting the layer has already run the LayerRemoved
                        // handler.
                        SampleAreaIdToFiducialsCache[guidForSampleArea].Remove(fiducialLayer);
                        FiducialLayerToHolderAreaIdCache.Remove(fiducialLayer);
                    }
                }
            }


            // Zero width, height and angle make the layer a point marker; for an area named Disc A
            // and fiducialId 2 the layer is named "Disc A Fiducial 2".
            var placedLayer = layersMangerService.CreateAnnotationLayer(
                string.Format("{0} Fiducial {1}", sampleAreaName, fiducialId),
                layerGroupForFiducial, fiducialPosition, Angle.FromDegrees(0),
                CreateLengthFromMeters(0), CreateLengthFromMeters(0),
                mineralgoyAnnotationManager);
            placedLayer.Permissions = Maps.Plugins.DataTypes.LayerPermission.CannotDelete;

            // The area's list exists at this point, added above if it was missing.
            SampleAreaIdToFiducialsCache[guidForSampleArea].Add(placedLayer);
            FiducialLayerToHolderAreaIdCache.Add(placedLayer, guidForSampleArea);
            // The fiducial data carries the area Guid and id on the layer itself, which is what
            // PopulateFiducialCachesFromCurrentProject reads to rebuild the caches after a project
            // change.
            var fiducialDataForPlacedLayer = mineralogyLayerDataService.CreateFiducialDataForAnnotationLayer(placedLayer);
            fiducialDataForPlacedLayer.SampleAreaId = guidForSampleArea;
            fiducialDataForPlacedLayer.FiducialId = fiducialId;
            selectionService.SelectLayer(placedLayer);
        }

        public ISampleAreaDefinition GetSampleAreaContainingStageLocationPoint(PointD stageLocation)
        {
            if (holderService.CurrentHolder == null)
            {
                return null;
            }
            return GetSampleAreaContainingStageLocationPoint_Internal(stageLocation);
        }

        /// <summary>
        /// Scans the area's cached layers and compares the id stored in each layer's fiducial data;
        /// an area with no cache entry has no fiducials.
        /// </summary>
        public bool DoesFiducialExistsInSampleArea(ISampleAreaDefinition sampleArea, int fiducialId)
        {
            if (!SampleAreaIdToFiducialsCache.ContainsKey(sampleArea.Guid))
            {
                return false;
            }
            foreach (var fiducial in SampleAreaIdToFiducialsCache[sampleArea.Guid])
            {
                if (mineralogyLayerDataService.GetFiducialDataForAnnotationLayer(fiducial).FiducialId == fiducialId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the cached list itself, so callers see later additions and removals; an unknown
        /// area gets a new empty list.
        /// </summary>
        public IEnumerable<IAnnotationLayer> GetFiducialsInSampleArea(ISampleAreaDefinition sampleArea)
        {
            if (SampleAreaIdToFiducialsCache.ContainsKey(sampleArea.Guid))
            {
                return SampleAreaIdToFiducialsCache[sampleArea.Guid];
            }
            return new List<IAnnotationLayer>();
        }

        /// <summary>
        /// Rotates the stage point about the origin by the current stage rotation R in degrees. It
        /// then returns the first non-reference sample area whose outline contains the rotated
        /// point, or null if none does.
        /// </summary>
        private ISampleAreaDefinition GetSampleAreaContainingStageLocationPoint_Internal(PointD stageLocation)
        {
            if (currentMicroscopeManager == null)
            {
                return null;
            }
            var stageLocationPoint = new System.Windows.Point(stageLocation.X, stageLocation.Y);
            var rotationMatrix = System.Windows.Media.Matrix.Identity;
            rotationMatrix.Rotate(currentMicroscopeManager.CurrentStagePosition.R.Value.Degrees);
            var transformed = rotationMatrix.Transform(stageLocationPoint);
            var sampleAreas = holderService.CurrentHolder.SampleAreaDefinitons.Where(sa => !sa.IsReferencePoint).ToList();
            foreach (var sampleArea in sampleAreas)
            {
                if (IsPointInSampleArea(transformed, sampleArea))
                {
                    return sampleArea;
                }
            }

            return null;
        }

        /// <summary>
        /// Tests a point in stage coordinates against one sample area. A circular area maps its
        /// holder-space centre to stage space and compares distances. Any other area is a Width by
        /// Height rectangle around the centre whose four corners are mapped to stage space and
        /// tested as a polygon.
        /// </summary>
        private bool IsPointInSampleArea(System.Windows.Point stageLocation, ISampleAreaDefinition sampleArea)
        {
            var center = new System.Windows.Point(sampleArea.Center.X.Value.Meters, sampleArea.Center.Y.Value.Meters);
            var holderCenterInStageLocation = holderService.HolderToStageTransformation.Transform(center);
            if (sampleArea.IsCircular)
            {
                // The distance from the centre is compared with half of Width, the radius.
                var isInCircleSampleArea = Math.Sqrt(Math.Pow(stageLocation.X - holderCenterInStageLocation.X, 2) +
                           Math.Pow(stageLocation.Y - holderCenterInStageLocation.Y, 2)) <= sampleArea.Width.Meters / 2;
                return isInCircleSampleArea;
            }
            var halfWidth = sampleArea.Width.Meters / 2;
            var halfHeight = sampleArea.Height.Meters / 2;

            //Keep the order, looping polygon
            var bottomLeft = new System.Windows.Point(center.X - halfWidth, center.Y + halfHeight);
            var bottomRight = new System.Windows.Point(center.X + halfWidth, center.Y + halfHeight);
            var topRight = new System.Windows.Point(center.X + halfWidth, center.Y - halfHeight);
            var topLeft = new System.Windows.Point(center.X - halfWidth, center.Y - halfHeight);
            var boundingPolygon = new[] { bottomLeft, bottomRight, topRight, topLeft };
            var boundingPolygonTransformed = boundingPolygon.ToArray();
            // The result is read from boundingPolygonTransformed itself, so this call is relied on
            // to rewrite the copied array in place; ToArray above leaves boundingPolygon
            // unchanged.
            holderService.HolderToStageTransformation.Transform(boundingPolygonTransformed);

            return Utilities.DoesPolygonContainPoint(stageLocation, boundingPolygonTransformed);
        }
        
        private Length CreateLengthFromMeters(double lengthInMeters)
        {
            return new Length(lengthInMeters, Length.LengthUnit.Meters);
        }

        /// <summary>
        /// Reuses the first layer whose DisplayName equals the sample area name. If that layer is
        /// not an ILayerGroup, the as-cast yields null and a new group with that name is created
        /// and marked CannotDelete.
        /// </summary>
        private ILayerGroup GetOrCreateLayerGroupForFiducial(string sampleAreaName)
        {
            var layerGroup = layersMangerService.GetAllLayers().FirstOrDefault(l => l.DisplayName == sampleAreaName) as ILayerGroup;
            if (layerGroup == null)
            {
                layerGroup = layersMangerService.CreateLayerGroup(sampleAreaName);
                layerGroup.Permissions = Maps.Plugins.DataTypes.LayerPermission.CannotDelete;
            }
           
            return layerGroup;
        }

        // Convert between types
        private Position PointToStagePosition(PointD point)
        {
            // X and Y are taken as meters and Z is left null. The rotation is copied from the
            // current stage position, so the fiducial records the stage angle it was placed at.
            return new Position(CreateLengthFromMeters(point.X), CreateLengthFromMeters(point.Y), null, currentMicroscopeManager.CurrentStagePosition.R);
        }

        private void LayersMangerService_LayerRemoved(object sender, LayerEventArgs e)
        {
            // Only layers known to the fiducial cache are handled; the stored Guid locates the
            // area list the layer must also leave.
            if (e.Layer is IAnnotationLayer annotationLayer && FiducialLayerToHolderAreaIdCache.ContainsKey(annotationLayer))
            {
                var guidForSampleArea = FiducialLayerToHolderAreaIdCache[annotationLayer];
                FiducialLayerToHolderAreaIdCache.Remove(annotationLayer);
                SampleAreaIdToFiducialsCache[guidForSampleArea].Remove(annotationLayer);
            }

        }

        /// <summary>
        /// Clearing first lets the rebuild Add entries without meeting keys left over from the
        /// previous project.
        /// </summary>
        private void ProjectManagerService_CurrentProjectPostChanged(object sender, ProjectEventArgs e)
        {
            ClearFiducialCaches();
            PopulateFiducialCachesFromCurrentProject();
        }

        private void ClearFiducialCaches()
        {
            FiducialLayerToHolderAreaIdCache.Clear();
            SampleAreaIdToFiducialsCache.Clear();
        }

        /// <summary>
        /// Rebuilds both caches from scratch: every annotation layer with fiducial data is filed
        /// under the SampleAreaId stored in that data, and the area's list is created on first use;
        /// layers without fiducial data are skipped.
        /// </summary>
        private void PopulateFiducialCachesFromCurrentProject()
        {
            var allAnnotationLayers = layersMangerService.GetAllLayers().Where(l => l is IAnnotationLayer);
            foreach (var layer in allAnnotationLayers.ToList())
            {
                var annotationLayer = (IAnnotationLayer)layer;
                var fiducialDataForAnnotationLayer = mineralogyLayerDataService.GetFiducialDataForAnnotationLayer(annotationLayer);
                if (fiducialDataForAnnotationLayer != null)
                {
                    FiducialLayerToHolderAreaIdCache.Add(annotationLayer, fiducialDataForAnnotationLayer.SampleAreaId);
                    if (!SampleAreaIdToFiducialsCache.ContainsKey(fiducialDataForAnnotationLayer.SampleAreaId))
                    {
                        SampleAreaIdToFiducialsCache.Add(fiducialDataForAnnotationLayer.SampleAreaId,
                            new List<IAnnotationLayer>());
                    }

                    SampleAreaIdToFiducialsCache[fiducialDataForAnnotationLayer.SampleAreaId].Add(annotationLayer);
                }
            }
        }
    }
}
