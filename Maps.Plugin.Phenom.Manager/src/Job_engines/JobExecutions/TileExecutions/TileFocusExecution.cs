/*
 * Sets the microscope working distance for one tile according to the layer's focus strategy. Fixed
 * uses the stored distance as it is. Interpolated fits a plane through three stage positions with
 * their working distances and reads the value at the tile's stage position. None, or any other
 * strategy, leaves focus unchanged, and both active paths end in SetFixedFocus, which rejects a
 * missing value.
 */
using System;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugin.Phenom.Manager.Utils;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    public class TileFocusExecution : BaseTileJobExecution
    {
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IPhenomMicroscopeManager phenomMicroscopeManager;
        private readonly ITileStagePositionCalculator tileStagePositionCalculator;
        private readonly IInterpolationFocusPlaneFactory interpolationFocusPlaneFactory;

        public TileFocusExecution(ITile associatedTile,
                                        ITileLayer parentTileLayer,
                                        ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
                                        IMixedLoggingService loggingService,
                                        ITileStagePositionCalculator tileStagePositionCalculator,
                                        IInterpolationFocusPlaneFactory interpolationFocusPlaneFactory, IPhenomMicroscopeManager phenomMicroscopeManager)
            : base(associatedTile, parentTileLayer, loggingService)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.tileStagePositionCalculator = tileStagePositionCalculator;
            this.interpolationFocusPlaneFactory = interpolationFocusPlaneFactory;
            this.phenomMicroscopeManager = phenomMicroscopeManager;
        }

        /// <summary>
        /// Execution of tile focusing.
        /// Sets the working distance for the tile on the microscope.
        /// </summary>
        public override void Execute()
        {
            base.Execute();

            ChangeStatus("Setting focus values...");

            PhenomAcquisitionParameters parameters = tileLayerDataCache.GetParameters(parentTileLayer);
            // The strategy is read from the layer's cached parameters each time a tile executes.
            if (parameters.FocusSettings.CurrentFocusStrategy != FocusStrategy.None)
            {
                if (parameters.FocusSettings.CurrentFocusStrategy == FocusStrategy.Fixed)
                {
                    SetFixedFocus(parameters.FocusSettings.FixedWorkingDistance);
                }
                else if(parameters.FocusSettings.CurrentFocusStrategy == FocusStrategy.Interpolated)
                {
                    // The tile position is computed here, outside the try block below, so a
                    // failure in the position calculator is not wrapped in MapsPhenomException.
                    SetInterpolatedFocus(parameters.FocusSettings.InterpolationData, tileStagePositionCalculator.Calculate(associatedTile, parentTileLayer));
                }
            }
        }

        private void SetInterpolatedFocus(IFocusInterpolationData interpolationData, Position tilePosition)
        {
            // Only the three stage locations are checked; a missing working distance throws
            // InvalidOperationException at its .Value read instead, and the catch below wraps
            // that.
            if (interpolationData is null || !interpolationData.StageLocation1.HasValue ||
                !interpolationData.StageLocation2.HasValue || !interpolationData.StageLocation3.HasValue)
            {
                throw new MapsPhenomException("All three interpolation points must be set.");
            }

            try
            {
                var focusPlane = interpolationFocusPlaneFactory.Create(
                    interpolationData.StageLocation1.Value, interpolationData.WorkingDistance1.Value,
                    interpolationData.StageLocation2.Value, interpolationData.WorkingDistance2.Value,
                    interpolationData.StageLocation3.Value, interpolationData.WorkingDistance3.Value);

                // The plane's value at the tile's stage position is applied directly as a fixed
                // distance.
                double wdAtTileLocation = focusPlane.GetWorkingDistanceAtPosition(tilePosition);
                SetFixedFocus(wdAtTileLocation);
            }
            catch (Exception exception)
            {
                // Any failure in plane creation, the lookup at the position, SetFixedFocus or the
                // microscope call is rethrown as MapsPhenomException, with the original as the
                // inner exception.
                throw new MapsPhenomException("Interpolation focus strategy could not be applied", exception);
            }
        }

        private void SetFixedFocus(double? workingDistanceInMeters)
        {
            // A null value throws before the microscope is touched, for example with the Fixed
            // strategy and no FixedWorkingDistance stored.
            if (workingDistanceInMeters is null)
            {
                throw new ArgumentException($"Invalid working distance requested: {workingDistanceInMeters}");
            }
            phenomMicroscopeManager.SetWorkingDistance(workingDistanceInMeters.Value);
        }
    }
}
