/*
 * Converts positions between the Maps frame and the tomography stage frame in both directions, and
 * recomputes a layer's aligned point. Each public conversion first calls GetDataFromPreset, which
 * finds the tile-set template for the preset type and instrument mode and stores its image shift
 * and field-of-view context in fields. GetAlignmentCorrection then reads that context. Maps to
 * tomography removes the alignment correction, then image shift plus beam shift, then maps
 * orthogonal XY to stage XY with the pivot-radius model; the reverse conversion undoes these steps
 * in the opposite order. Every intermediate value is posted to one notification pipeline opened in
 * the constructor.
 */
namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin
{
    #region Usings

    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using TEM.Manager;
    using TEM.Manager.Helper;
    using TEM.Manager.MicroscopeAbstraction;
    using Rendario.Applications.Common.Types;
    using Rendario.Applications.Perseus.Base.Types;
    using Rendario.SharedObjects;
    using Maps.LoggingService;
    using Maps.Plugins.DataTypes;
    using Maps.Plugins.Interfaces;
    using Maps.Plugins.Interfaces.Services;
    using Maps.Plugins.Interfaces.Services.NotificationsService;
    using static Rendario.Applications.Common.Types.DoubleExtensions;

    #endregion

    /// <summary>
    /// The three mutable fields at the end hold preset data from the most recent conversion call;
    /// GetDataFromPreset resets them at the start of each call, so a result depends only on the
    /// preset passed to that call.
    /// </summary>
    public class MapsTomographyPositionConverter : IMapsTomographyPositionConverter
    {
        public MapsTomographyPositionConverter(ITemMicroscopeManager temMicroscopeManager,
                                               INotificationsService notificationsService,
                                               ICalibrations calibrations,
                                               ITileSetTemplatesService tileSetTemplateService)
        {
            this.tileSetTemplateService = tileSetTemplateService;
            this.temMicroscopeManager = temMicroscopeManager;
            this.notificationsService = notificationsService;
            this.calibrations = calibrations;
            // The pipeline is opened once and reused by every NotifyInfo call in this class.
            notificationPipeline = notificationsService.OpenPipeline(PipelineName);
        }


        /// <summary>
        /// Returns stage coordinates in meters. Example with a stage axis angle correction of zero
        /// on X: Maps X 10 µm, correction ShiftX 1 µm, image shift X 2 µm and beam shift X 0.5 µm
        /// give 10 − 1 − 2.5 = 6.5 µm before the pivot transform.
        /// </summary>
        public StagePosition ConvertMapsPositionToTomographyPosition(Position targetPosition,
                                                                     PresetType presetType,
                                                                     InstrumentMode instrumentMode,
                                                                     Point currentBeamShift)
        {
            // Must run first, because the next two lines read the currentImageShift and
            // presetFovContext values it sets.
            GetDataFromPreset(presetType, instrumentMode);

            // When the preset is None or not found, currentImageShift stays null and
            // GetValueOrDefault yields (0,0), so no image shift is removed.
            var imageShift = currentImageShift.GetValueOrDefault();
            // AlignmentCorrection.Empty is returned when no field-of-view context could be built
            // from the preset.
            var correction = GetAlignmentCorrection();
            notificationsService.NotifyInfo(notificationPipeline, $"Used alignment correction: {correction.ShiftX.ToMicro()}; {correction.ShiftY.ToMicro()}");
            notificationsService.NotifyInfo(notificationPipeline, $"Used Image Shift: {imageShift.X.ToMicro()}; {imageShift.Y.ToMicro()}");
            notificationsService.NotifyInfo(notificationPipeline, $"Used Beam Shift: {currentBeamShift.X.ToMicro()}; {currentBeamShift.Y.ToMicro()}");
            notificationsService.NotifyInfo(notificationPipeline, $"Maps position: {targetPosition.X.Value.Micrometers}; {targetPosition.Y.Value.Micrometers}");

            var mapsPositionCorrected = targetPosition;
            // Only ShiftX and ShiftY are removed here; the correction's Rotation is not used in
            // this direction.
            if (!correction.IsEmpty)
            {
                mapsPositionCorrected = new Position(targetPosition.X - Length.FromMeters(correction.ShiftX),
                                                     targetPosition.Y - Length.FromMeters(correction.ShiftY),
                                                     targetPosition.Z,
                                                     targetPosition.R,
                                                     targetPosition.AT,
                                                     targetPosition.BT);
            }


            notificationsService.NotifyInfo(notificationPipeline,
                                            $"Maps position without alignment corrections: {mapsPositionCorrected.X.Value.Micrometers}; {mapsPositionCorrected.Y.Value.Micrometers}");

            // The image shift was already negated from the preset values. It is added to the beam
            // shift in meters, and that sum is subtracted from each axis.
            var omiSuppressedBeamShiftedPosition =
                new Position(mapsPositionCorrected.X - new Length(imageShift.X + currentBeamShift.X, Length.LengthUnit.Meter),
                             mapsPositionCorrected.Y - new Length(imageShift.Y + currentBeamShift.Y, Length.LengthUnit.Meter),
                             mapsPositionCorrected.Z,
                             mapsPositionCorrected.R,
                             mapsPositionCorrected.AT,
                             mapsPositionCorrected.BT);


            notificationsService.NotifyInfo(notificationPipeline,
                                            $"Maps position without image shift and beam shift: {omiSuppressedBeamShiftedPosition.X.Value.Micrometers}; {omiSuppressedBeamShiftedPosition.Y.Value.Micrometers}");

            // R and the tilt angles are dropped and a missing Z becomes 0; if X or Y is null, a
            // default StagePosition comes back.
            var ompPositionXyz = ToOmpPositionXyz(omiSuppressedBeamShiftedPosition);
            notificationsService.NotifyInfo(notificationPipeline,
                                            $"Omp position recalculation: {ompPositionXyz.X.ToMicro()};{ompPositionXyz.Y.ToMicro()} .");
            // Applies the pivot-radius model and the stage axis angle correction to get the stage
            // X and Y.
            var output = FromOrthogonalToStage(ompPositionXyz);
            notificationsService.NotifyInfo(notificationPipeline, $"Raw position recalculation: {output.X.ToMicro()};{output.Y.ToMicro()} .");

            return output;
        }

        /// <summary>
        /// Reverses ConvertMapsPositionToTomographyPosition: it transforms the stage position to
        /// orthogonal coordinates, then adds back image shift plus beam shift, then adds the
        /// alignment correction. With the numbers of the forward example, 6.5 µm becomes 6.5 + 2.5
        /// + 1 = 10 µm again.
        /// </summary>
        public Position ConvertTomographyPositionToMapsPosition(StagePosition stagePosition,
                                                                PresetType presetType,
                                                                InstrumentMode instrumentMode,
                                                                Point currentBeamShift)
        {
            // Refreshes the preset fields before they are read, just as in the forward conversion.
            GetDataFromPreset(presetType, instrumentMode);

            var imageShift = currentImageShift.GetValueOrDefault();
            var correction = GetAlignmentCorrection();
            notificationsService.NotifyInfo(notificationPipeline, $"Used Image Shift: {imageShift.X.ToMicro()}; {imageShift.Y.ToMicro()}");
            notificationsService.NotifyInfo(notificationPipeline, $"Used Beam Shift: {currentBeamShift.X.ToMicro()}; {currentBeamShift.Y.ToMicro()}");
            notificationsService.NotifyInfo(notificationPipeline, $"Used alignment correction: {correction.ShiftX.ToMicro()}; {correction.ShiftY.ToMicro()}");
            notificationsService.NotifyInfo(notificationPipeline, $"Position from Tomo: {stagePosition.X.ToMicro()}; {stagePosition.Y.ToMicro()}");


            // Exact inverse of FromOrthogonalToStage for the same pivot radius and angle
            // correction.
            var transformedStagePosition = FromStageToOrthogonal(stagePosition);
            // The stage A value is read as degrees into AT, while R and BT start as null.
            var omiPosition = new Position(Length.FromMeters(transformedStagePosition.X),
                                           Length.FromMeters(transformedStagePosition.Y),
                                           Length.FromMeters(transformedStagePosition.Z),
                                           null,
                                           Angle.FromDegrees(transformedStagePosition.A),
                                           null);
            notificationsService.NotifyInfo(notificationPipeline, $"Corrected position in MAPS: {omiPosition.X.Value.Micrometers}; {omiPosition.Y.Value.Micrometers}");

            // Adds back the same image shift plus beam shift sum that the forward conversion
            // subtracts.
            var omiPositionWithShift = new Position(omiPosition.X + Length.FromMeters(imageShift.X + currentBeamShift.X),
                                                    omiPosition.Y + Length.FromMeters(imageShift.Y + currentBeamShift.Y),
                                                    omiPosition.Z,
                                                    omiPosition.R,
                                                    omiPosition.AT,
                                                    omiPosition.BT);

            notificationsService.NotifyInfo(notificationPipeline,
                                            $"Corrected position in MAPS incl. IS and BS: {omiPositionWithShift.X.Value.Micrometers}; {omiPositionWithShift.Y.Value.Micrometers}");

            // Unlike the forward conversion, this also sets R to the correction's Rotation, in
            // radians, in place of the null R.
            var omiPositionWithShiftAndCorrection =
                new Position(Length.FromMeters(omiPositionWithShift.X.Value.Meters + correction.ShiftX),
                             Length.FromMeters(omiPositionWithShift.Y.Value.Meters + correction.ShiftY),
                             omiPositionWithShift.Z,
                             Angle.FromRadians(correction.Rotation),
                             omiPositionWithShift.AT,
                             omiPositionWithShift.BT);

            notificationsService.NotifyInfo(notificationPipeline,
                                            $"Alignment corrected position in MAPS: {omiPositionWithShiftAndCorrection.X.Value.Micrometers}; {omiPositionWithShiftAndCorrection.Y.Value.Micrometers}");

            return omiPositionWithShiftAndCorrection;
        }

        /// <summary>
        /// Maps a layer's stage XY, in meters, through its AggregatedTransform, then rotates the
        /// result about the origin by the layer's R in degrees. Returns null when X or Y is
        /// missing, or when any exception occurs, which is logged.
        /// </summary>
        public Point? RecalculateAlignedPositionForLayer(IVisibleLayer layerParams)
        {
            try
            {
                if (layerParams.StagePosition.X == null || layerParams.StagePosition.Y == null)
                {
                    return null;
                }

                var sourcePosition = new Point(layerParams.StagePosition.X.Value.Meters, layerParams.StagePosition.Y.Value.Meters);

                notificationsService.NotifyInfo(notificationPipeline, $"Alignment Recalculation: Source point: {sourcePosition.X.ToMicro()}; {sourcePosition.Y.ToMicro()}");
                var transformPosition = layerParams.AggregatedTransform.Transform(sourcePosition);
                // Matrix is a struct, so this is a fresh identity copy. Rotate takes degrees and
                // rotates about (0,0), and a null R means no rotation. For example, R of 90 turns
                // (1,0) µm into (0,1) µm.
                var rotateMatrix = Matrix.Identity;
                rotateMatrix.Rotate(layerParams.StagePosition.R == null ? 0 : layerParams.StagePosition.R.Value.Degrees);
                transformPosition =   rotateMatrix.Transform(transformPosition);

                notificationsService.NotifyInfo(notificationPipeline, $"Alignment Recalculation: Target point: {transformPosition.X.ToMicro()}; {transformPosition.Y.ToMicro()}");
                return transformPosition;
            }
            catch (Exception e)
            {
                Log.Error(this, e.Message, e, nameof(RecalculateAlignedPositionForLayer));
                return null;
            }
        }

        /// <summary>
        /// Clears the three preset fields and then refills them from the matching preset. When the
        /// preset type is None or no preset is found, it returns early and leaves all three fields
        /// null.
        /// </summary>
        private void GetDataFromPreset(PresetType presetType, InstrumentMode instrumentMode)
        {
            currentImageShift = null;
            presetFovContext = null;
            presetParameters = null;
            if (presetType == PresetType.None)
            {
                notificationsService.NotifyInfo(notificationPipeline, "Non tomography preset are not supported.");
                return;
            }

            // presetParameters was just cleared, so this always searches the templates again.
            var parameters = GetPresetParameters(instrumentMode, presetType);
            if (parameters == null)
            {
                notificationsService.NotifyInfo(notificationPipeline, $"No {presetType} preset for {instrumentMode.GetEnumDescription()} available.");
                return;
            }


            if (parameters.ImageShiftX != null && parameters.ImageShiftY != null)
            {
                // The sign is flipped: a preset image shift X of 3 µm is stored as −3 µm, so the
                // forward conversion's subtraction adds 3 µm.
                currentImageShift = new Point(-parameters.ImageShiftX.Value, -parameters.ImageShiftY.Value);
            }
            else
            {
                // If either axis is missing, a zero shift is used for both axes.
                currentImageShift = new Point();
                notificationsService.NotifyInfo(notificationPipeline, $"No image shift set in {presetType} preset.");
            }


            // Parameters that are neither EFTEM nor STEM leave presetFovContext null, which makes
            // the alignment correction empty.
            if (parameters is IAcquisitionParametersTemEftem eftemParams)
            {
                if (eftemParams.MagnificationMode.HasValue && eftemParams.Magnification.HasValue)
                {
                    presetFovContext = new FovContextTemEftem(instrumentMode,
                                                              eftemParams.CameraName,
                                                              eftemParams.MagnificationMode.Value,
                                                              eftemParams.Magnification.Value);
                }
                else
                {
                    presetFovContext = null;
                    notificationsService.NotifyInfo(notificationPipeline, $"No magnification set in {presetType} preset.");
                }
            }
            else if (parameters is IAcquisitionParametersStem stemParams)
            {
                if (stemParams.StemMagnificationMode.HasValue && stemParams.ScanFieldOfView.HasValue)
                {
                    // A missing scan rotation becomes Angle.Empty rather than blocking the
                    // context.
                    presetFovContext = new FovContextStem(stemParams.StemMagnificationMode.Value,
                                                          new FieldSize(stemParams.ScanFieldOfView.Value),
                                                          stemParams.ScanRotation.HasValue
                                                              ? stemParams.ScanRotation.Value
                                                              : Angle.Empty);
                }
                else
                {
                    presetFovContext = null;
                    notificationsService.NotifyInfo(notificationPipeline,
                                                    $"No magnification or scan field of view set in {presetType} preset.");
                }
            }
        }

        /// <summary>
        /// Returns the cached presetParameters if set. GetDataFromPreset nulls that field before
        /// calling, so in practice each call searches.
        /// </summary>
        private ITemAcquisitionParameters GetPresetParameters(InstrumentMode mode, PresetType presetType)
        {
            if (presetParameters == null)
            {
                // Takes the first template whose Mode string converts to the requested mode and
                // whose PluginParametersObject is an IPresetParameters with the same PresetType.
                // Templates with any other parameter object are skipped.
                var tile = tileSetTemplateService.Templates.FirstOrDefault(x =>
                                                                           {
                                                                               if (InstrumentModeConverter.StringToInstrumentMode(x.Mode) ==
                                                                                   mode)
                                                                               {
                                                                                   var param =
                                                                                       x.PluginParametersObject
                                                                                           as
                                                                                           IPresetParameters;
                                                                                   if (param == null)
                                                                                   {
                                                                                       return false;
                                                                                   }

                                                                                   return param.PresetType == presetType;
                                                                               }

                                                                               return false;
                                                                           });
                // Null when no template matches or its parameters are not
                // ITemAcquisitionParameters; the caller then reports that no preset is available.
                presetParameters = tile?.PluginParametersObject as ITemAcquisitionParameters;
            }

            return presetParameters;
        }

        /// <summary>
        /// Queries the microscope manager for the correction that belongs to the field-of-view
        /// context from GetDataFromPreset.
        /// </summary>
        private AlignmentCorrection GetAlignmentCorrection()
        {
            if (presetFovContext == null)
            {
                return AlignmentCorrection.Empty;
            }

            return temMicroscopeManager.GetAlignmentCorrection(presetFovContext);
        }

        /// <summary>
        /// All OMP/Tomo coordinates are in Meters.
        /// </summary>
        private StagePosition ToOmpPositionXyz(Position mapsPosition)
        {
            // Z defaults to 0 when the Maps position has none.
            double z = 0;
            if (mapsPosition.Z.HasValue)
            {
                z = mapsPosition.Z.Value.Meters;
            }

            if (mapsPosition.X != null && mapsPosition.Y != null)
            {
                return new StagePosition(mapsPosition.X.Value.Meters, mapsPosition.Y.Value.Meters, z);
            }

            return new StagePosition();
        }

        /// <summary>
        /// Transform X and Y to real stage coordinates considering stage rotation effect on XY coordinates.
        /// </summary>
        private StagePosition FromOrthogonalToStage(StagePosition idealizedPosition)
        {
            // Maps orthogonal coordinates onto the pivot model: the orthogonal Y becomes an arc
            // length R·asin(Y/R), and X loses the sagitta R·(1 − cos). Y/R must stay within [−1,
            // 1], or Asin returns NaN. Example with R = 1 mm, Y = 0.5 mm and X = 0.2 mm: asin(0.5)
            // ≈ 0.5236 gives newStageX ≈ 0.524 mm, and 0.2 − 1·(1 − 0.866) gives newStageY ≈ 0.066
            // mm.
            var R = calibrations.StagePivotRadius;
            var inputX = idealizedPosition.X;
            var inputY = idealizedPosition.Y;

            double newStageX = R * Math.Asin(inputY / R);
            double newStageY = inputX - R * (1 - Math.Cos(newStageX / R));

            // The angle correction shears the axes: the output X is scaled by cos, and
            // newStageY·sin is added to the output Y. At an angle of zero, the output is simply
            // (newStageY, newStageX).
            double angleCorrection = TemConfiguration.Current.MicroscopeSettings.StageAxisAngleCorrection.Radians;
            var outputX = newStageY * Math.Cos(angleCorrection);
            var outputY = newStageX + newStageY * Math.Sin(angleCorrection);

            // Z, A and B pass through unchanged.
            return new StagePosition(outputX, outputY, idealizedPosition.Z, idealizedPosition.A, idealizedPosition.B);
        }

        /// <summary>
        /// From real stage positions get coordinates with OMP model transform
        /// </summary>
        private StagePosition FromStageToOrthogonal(StagePosition realStagePosition)
        {
            // Undoes FromOrthogonalToStage step by step: dividing by cos recovers newStageY,
            // subtracting its sin term recovers newStageX, and then the sagitta is added back and
            // the arc is turned into a sine.
            var R = calibrations.StagePivotRadius;
            double x60 = realStagePosition.X;
            double y60 = realStagePosition.Y;
            double angleCorrection = TemConfiguration.Current.MicroscopeSettings.StageAxisAngleCorrection.Radians;
            double Xcor = x60 / Math.Cos(angleCorrection);
            double rotX = y60 - Xcor * Math.Sin(angleCorrection);

            var resultX = Xcor + R * (1 - Math.Cos(rotX / R));
            var resultY = R * Math.Sin(rotX / R);
            return new StagePosition(resultX, resultY, realStagePosition.Z, realStagePosition.A, realStagePosition.B);
        }


        private readonly ITileSetTemplatesService tileSetTemplateService;
        private readonly ITemMicroscopeManager temMicroscopeManager;
        private readonly INotificationsService notificationsService;
        private readonly INotificationPipeline notificationPipeline;

        private readonly ICalibrations calibrations;
        /// <summary>
        /// Every NotifyInfo call in this class goes to the pipeline with this name.
        /// </summary>
        private const string PipelineName = "Tomography Pipeline";

        /// <summary>
        /// Set by GetDataFromPreset and read by GetAlignmentCorrection; null means no correction is
        /// applied.
        /// </summary>
        private FovContext presetFovContext;
        /// <summary>
        /// Holds the negated preset image shift, or null after an early return from
        /// GetDataFromPreset.
        /// </summary>
        private Point? currentImageShift;
        private ITemAcquisitionParameters presetParameters;
    }
}
