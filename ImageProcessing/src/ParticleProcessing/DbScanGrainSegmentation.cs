/*
 * Labels grain pixels by clustering them with DbScanClustering. Each row of the smoothed matrix
 * holds one pixel's three colour values, and the row index pairs it with its original pixel
 * location. The resulting points are clustered with fixed parameters. Every cluster other than
 * keys -1 and 0 is painted into a fresh labelled image at its pixels' locations, using the cluster
 * key as the gray value. The keys painted are reported back to the caller.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Emgu.CV;
using Emgu.CV.Structure;
using Welteren.Utils.Common.Clustering;
using Rendario.Applications.SelveLix.Report.Types;
using ImageProcessing.SampleSegmentation;

namespace ImageProcessing.ParticleProcessing
{
    public class DbScanGrainSegmentation : ClusterCentroidGridSegmentationBase
    {
        public DbScanGrainSegmentation(GrainSegmentationSettings grainSegmentationSettings) : base(grainSegmentationSettings)
        {
        }

        public override string Description => "DbScan";

        protected override KmeansLabelledImage ClusterSmoothedImageIntoLabelledImage(Size imageSize,
            Matrix<float> smoothedImage32,
            Point[] originalPixelLocations, MicronsPerPixel imageResolution,
            Task<bool> forceSingleClusterTask,
            out List<int> clusterIndicesFound)
        {
            clusterIndicesFound = new List<int>();
            var blankImg = new KmeansLabelledImage(imageSize);

            // A missing or empty matrix yields a blank image of the requested size and an empty
            // index list.
            if (smoothedImage32 == null || smoothedImage32.Size.IsEmpty)
                return blankImg;

            var dbScanDataPoints = BuildDbScanSparseCrapolaThing(smoothedImage32, originalPixelLocations);

            // Both values are fixed for every image and go to GetClusters as its distance
            // threshold and minimum cluster size.
            var nearThreshold = 5d;
            var minClusterPixelCount = 8;
            var clusters = DbScanClustering<DbScanPointBse>.GetClusters(dbScanDataPoints, nearThreshold,
                minClusterPixelCount);

            var dbScanLabelled = new KmeansLabelledImage(imageSize);
            foreach (var cluster in clusters)
            {
                var clusterIndex = cluster.Key;

                if (clusterIndex == -1 ||
                    clusterIndex == 0) // -1 and 0 seem to be outliers/uncategorized.
                    continue;

                // Only painted clusters are reported, so the caller never sees the skipped keys.
                clusterIndicesFound.Add(clusterIndex);

                // The cluster key itself becomes the pixel intensity; for example, key 3 paints
                // gray value 3.
                var grayVal = new Gray(clusterIndex);

                foreach (var pixelBse in cluster.Value)
                {
                    // Points carry image coordinates, so Y selects the row and X the column of the
                    // labelled image.
                    var row = pixelBse.Ypixels;
                    var column = pixelBse.Xpixels;
                    dbScanLabelled.LabelledImage[row, column] = grayVal;
                }
            }

            return dbScanLabelled;
        }

        /// <summary>
        /// Turns matrix row i into a point holding columns 0 to 2 and the location
        /// originalPixelLocations[i]. The matrix must have at least three columns, and the location
        /// array at least as many entries as the matrix has rows.
        /// </summary>
        private List<DbScanPointBse> BuildDbScanSparseCrapolaThing(Matrix<float> smoothedImage32,
            Point[] originalPixelLocations)
        {
            var imageHeight = smoothedImage32.Height;
            var data = smoothedImage32.Data;
            var originalSmoothedImagePoints = new List<DbScanPointBse>(imageHeight);

            for (var rowIndex = 0; rowIndex < imageHeight; rowIndex++)
            {
                var redComponent = data[rowIndex, 0];
                var grnComponent = data[rowIndex, 1];
                var bluComponent = data[rowIndex, 2];
                //Warning this is assuming the orriginalPixelLocation index is in the same exact order as the image height. This should be the same because OpenCV puts everything into a smoothed image row in the same order that you pass it pixel locations
                originalSmoothedImagePoints.Add(new DbScanPointBse(redComponent, grnComponent, bluComponent,
                    originalPixelLocations[rowIndex].X,
                    originalPixelLocations[rowIndex].Y));
            }

            return originalSmoothedImagePoints;
        }
    }
}
