/*
 * Computes stage positions, in meters with zero rotation, for the fiducials around an image layer
 * and for the four corners of a stitched layer. For fiducials, it finds the sample area that
 * contains the layer's stage X/Y through the sample fiducial service. Each fiducial layer in that
 * area has its stage point rotated by its own R about the stage origin, then passed through its
 * aggregated transform, and is labelled with its id from the mineralogy layer data service. For
 * corners, it rotates the layer centre by the stage R and builds a rectangle of the layer's width
 * and height around it. It then turns that rectangle about the centre by stage R plus layer
 * rotation and applies the layer's aggregated transform. Both paths finish in
 * PointToStagePosition.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Types;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class PositionsCalculator : IPositionsCalculator
    {
        /// <summary>
        /// Resolves which sample area a stage point falls in and lists the fiducial layers in that
        /// area.
        /// </summary>
        private readonly ISampleFiducialService sampleFiducialService;


        /// <summary>
        /// Supplies the fiducial id used to label each returned position.
        /// </summary>
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;

        public PositionsCalculator(ISampleFiducialService sampleFiducialService, IMineralogyLayerDataService mineralogyLayerDataService)
        {
            this.sampleFiducialService = sampleFiducialService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
        }


        /// <summary>
        /// Throws ArgumentException rather than ArgumentNullException for a null layer. Returns an
        /// empty list when no sample area contains the layer's X/Y; only X and Y take part in that
        /// lookup.
        /// </summary>
        public IEnumerable<FiducialPosition> GetFiducialPositionsNoRotation(IImageLayer layer)
        {
            var fiducialPositions = new List<FiducialPosition>();

            if (layer == null)
            {
                throw new System.ArgumentException("Expected layer passed in to not be null.");
            }

            var layerPosition = layer.StagePosition.ToBaseType();

            var layerPositionPoint = new PointD(layerPosition.X.Value.Meters,
                layerPosition.Y.Value.Meters);

            var sampleAreaAtPosition = this.sampleFiducialService.GetSampleAreaContainingStageLocationPoint(layerPositionPoint);

            if (sampleAreaAtPosition == null)
            {
                return fiducialPositions;
            }

            // The fiducial sequence is copied to an array before the loop, so the loop walks a
            // fixed snapshot.
            foreach (var fiducialLayer in this.sampleFiducialService.GetFiducialsInSampleArea(sampleAreaAtPosition).ToArray())
            {
                // Matrix is a value type and Rotate changes it in place, so starting from identity
                // inside the loop keeps each fiducial rotated by its own R only, with no
                // carry-over from the previous one.
                var matrix = System.Windows.Media.Matrix.Identity;

                var annotationLayerStagePosition = fiducialLayer.StagePosition.ToBaseType();
            
                var fiducialPositionInMicrons = new System.Windows.Point(annotationLayerStagePosition.X.Value.Meters,
                                                                         annotationLayerStagePosition.Y.Value.Meters);


                // Apply z rotation affine transformation
                matrix.Rotate(annotationLayerStagePosition.R.Value.Degrees);
                // Rotate turns about the stage origin, not about the fiducial; with WPF's
                // convention, (1, 0) rotated by 90 degrees becomes (0, 1).
                fiducialPositionInMicrons = matrix.Transform(fiducialPositionInMicrons);

                // The aggregated transform comes after the R rotation; swapping the two generally
                // gives a different point because matrix products don't commute.
                fiducialPositionInMicrons = fiducialLayer.AggregatedTransform.Transform(fiducialPositionInMicrons);

                var fiducialLayerData = this.mineralogyLayerDataService.GetFiducialDataForAnnotationLayer(fiducialLayer);

                // R is dropped here: the position already has its rotation applied, so it is
                // stored with 0 degrees.
                fiducialPositions.Add(new FiducialPosition(PointToStagePosition(fiducialPositionInMicrons), $"Fiducial {fiducialLayerData.FiducialId}"));
            }

            return fiducialPositions;
        }

        /// <summary>
        /// Returns exactly four corners in the order top-left, top-right, bottom-right,
        /// bottom-left, with top taken as +Y.
        /// </summary>
        public IEnumerable<CornerStagePosition> GetStitchedLayerCornerStagePositionsNoRotation(IImageLayer layer)
        {
            if (layer == null)
            {
                throw new System.ArgumentException("Expected layer passed in to not be null.");
            }
            var layerStagePosition = layer.StagePosition.ToBaseType();

            // layerTheta is the stage rotation the layer was acquired at; theta is the layer's own
            // rotation. The two are added further down.
            var layerTheta = layerStagePosition.R.Value.Degrees;
            var theta = layer.LayerRotation.ToBaseType().Degrees;


            // Apply z rotation affine transformation
            var matrix = System.Windows.Media.Matrix.Identity;
            // Rotates the layer centre about the stage origin, the same way fiducial points are
            // rotated above.
            matrix.Rotate(layerTheta);

            var layerStagePoint = new System.Windows.Point(layerStagePosition.X.Value.Meters,
                layerStagePosition.Y.Value.Meters);

            var layerStagePointRotated = matrix.Transform(layerStagePoint);

            // Half extents in meters; for a layer 0.002 m wide and 0.001 m high these are 0.001
            // and 0.0005.
            double halfWidth = layer.Width.Meters / 2;
            double halfHeight = layer.Height.Meters / 2;

            // Starts as an axis-aligned rectangle around the rotated centre. With centre (0.01,
            // 0.02) and the half extents above, top-left is (0.009, 0.0205) and bottom-right is
            // (0.011, 0.0195).
            var topLeft = new System.Windows.Point(layerStagePointRotated.X - halfWidth,
                layerStagePointRotated.Y + halfHeight);
            var topRight = new System.Windows.Point(layerStagePointRotated.X + halfWidth,
                layerStagePointRotated.Y + halfHeight);
            var bottomRight = new System.Windows.Point(layerStagePointRotated.X + halfWidth,
                layerStagePointRotated.Y - halfHeight);
            var bottomLeft = new System.Windows.Point(layerStagePointRotated.X - halfWidth,
                layerStagePointRotated.Y - halfHeight);

            // For example, a stage R of 30 degrees and a layer rotation of 15 degrees turn the
            // rectangle by 45 degrees.
            var compoundRotationZ = layerTheta + theta;
            System.Windows.Media.Matrix transformationMatrix = System.Windows.Media.Matrix.Identity;

            // RotateAt turns about the rotated centre, so the rectangle spins in place instead of
            // swinging around the stage origin.
            transformationMatrix.RotateAt(compoundRotationZ, layerStagePointRotated.X,
                layerStagePointRotated.Y);

            // The array order must match the integer values of CornerPosition, because those enum
            // values are used as indexes into this array below.
            var points = new[]
            {
                topLeft,
                topRight,
                bottomRight,
                bottomLeft,
            };

            // Matrix.Transform with an array overwrites the points in place; the later steps read
            // the same array.
            transformationMatrix.Transform(points);

            // The layer's aggregated transform is applied to the same array after the compound
            // rotation.
            layer.AggregatedTransform.Transform(points);

            var cornerStagePositions = new List<CornerStagePosition>();

            // Each corner is read by casting its CornerPosition to an index, so a reordering of
            // the enum or of the array would mislabel the corners.
            var topLeftPosition = new CornerStagePosition(PointToStagePosition(points[(int)Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.TopLeft]), Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.TopLeft);
            var topRightPosition = new CornerStagePosition(PointToStagePosition(points[(int)Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.TopRight]), Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.TopRight);
            var bottomRightPosition = new CornerStagePosition(PointToStagePosition(points[(int)Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.BottomRight]), Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.BottomRight);
            var bottomLeftPosition = new CornerStagePosition(PointToStagePosition(points[(int)Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.BottomLeft]), Rendario.Applications.SelveLix.BasicTypes.Models.StagePosition.CornerPosition.BottomLeft);

            cornerStagePositions.Add(topLeftPosition);
            cornerStagePositions.Add(topRightPosition);
            cornerStagePositions.Add(bottomRightPosition);
            cornerStagePositions.Add(bottomLeftPosition);

            return cornerStagePositions;
        }

        /// <summary>
        /// Wraps a point as a Position with X and Y in meters, no Z and an R of 0 degrees; callers
        /// apply any rotation before calling.
        /// </summary>
        private Rendario.Applications.Perseus.Base.Types.Position PointToStagePosition(System.Windows.Point fiducialPositionWithoutStageR)
        {
            return new Rendario.Applications.Perseus.Base.Types.Position(
                new Rendario.Applications.Perseus.Base.Types.Length(fiducialPositionWithoutStageR.X, Rendario.Applications.Perseus.Base.Types.Length.LengthUnit.Meter),
                new Rendario.Applications.Perseus.Base.Types.Length(fiducialPositionWithoutStageR.Y, Rendario.Applications.Perseus.Base.Types.Length.LengthUnit.Meter),
                null,
                Rendario.Applications.Perseus.Base.Types.Angle.FromDegrees(0));
        }
    }
}
