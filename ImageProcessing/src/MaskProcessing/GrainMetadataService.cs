/*
 * Classifies a grain as porosity or mineral from the mean BSE value of the pixels its mask covers,
 * and reports that mean together with the population standard deviation. Both statistics passes
 * walk the mask through ProcessPixelsInGrain, which maps each nonzero mask pixel into BSE fragment
 * coordinates using the difference between the two rectangles' origins. A mask with no set pixels
 * yields Unknown with zero statistics.
 */
using System;
using System.Drawing;

namespace ImageProcessing.MaskProcessing
{
    public class GrainMetadata
    {
        public enum GrainMetadataType
        {
            Unknown,
            Mineral,
            Porosity
        }

        public GrainMetadataType MetadataType { get; private set; }
        public double AverageBse { get; private set; }
        public double StdDeviation { get; private set; }

        public GrainMetadata(GrainMetadataType metadataType, double averageBse, double stddeviation)
        {
            MetadataType = metadataType;
            AverageBse = averageBse;
            StdDeviation = stddeviation;
        }
    }

    public class GrainMetadataService : IGrainMetadataService
    {
        public GrainMetadata GetGrainMetadata(byte[,,] grainMask, byte[,,] particleFragmentBse, Size grainSize, double bseThreshold)
        {
            // Placing both rectangles at the origin makes the offset zero, so the mask and the BSE
            // array are indexed alike.
            var grainBounds = new Rectangle(0, 0, grainSize.Width, grainSize.Height);
            var particleBounds = new Rectangle(0, 0, grainSize.Width, grainSize.Height);
            return GetGrainMetadata(grainMask, particleFragmentBse, particleBounds, grainBounds, bseThreshold);
        }

        public GrainMetadata GetGrainMetadata(byte[,,] grainMask, byte[,,] particleFragmentBse, Rectangle particleFragmentBounds, Rectangle grainBounds, double bseThreshold)
        {
            double sum = 0;
            long pixelsInGrain = 0;

            ProcessPixelsInGrain(grainMask, grainBounds, particleFragmentBounds, (particleFragmentX, particleFragmentY) =>
            {
                sum += particleFragmentBse[particleFragmentY, particleFragmentX, 0];
                ++pixelsInGrain;
            });

            // This guard also prevents the division by zero in the mean and the deviation below.
            if (pixelsInGrain == 0)
            {
                return new GrainMetadata(GrainMetadata.GrainMetadataType.Unknown, 0, 0);
            }

            double averageBse = sum / pixelsInGrain;
            double stdDeviation = 0;

            // A second pass is needed because the mean must be known first. Here i is x and j is
            // y, matching the first lambda.
            ProcessPixelsInGrain(grainMask, grainBounds, particleFragmentBounds, (i, j) =>
            {
                var x = particleFragmentBse[j, i, 0] - averageBse;
                // Dividing each square by N gives the population deviation. For example, values 10
                // and 20 give a mean of 15, two terms of 12.5 and a standard deviation of 5.
                stdDeviation += x * x / pixelsInGrain;
            });

            stdDeviation = Math.Sqrt(stdDeviation);

            return new GrainMetadata(
                averageBse < bseThreshold ? GrainMetadata.GrainMetadataType.Porosity : GrainMetadata.GrainMetadataType.Mineral,
                averageBse,
                stdDeviation
            );
        }

        private static void ProcessPixelsInGrain(byte[,,] grainMask, Rectangle grainBounds, Rectangle particleFragmentBounds, Action<int, int> pixelCallback)
        {
            var height = grainMask.GetLength(0);
            var width = grainMask.GetLength(1);

            // Only single-channel masks are accepted. The first pass throws here before any
            // summing happens.
            if (grainMask.GetLength(2) != 1)
            {
                throw new ArgumentOutOfRangeException("Expected a depth of 1");
            }

            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    if (grainMask[j, i, 0] == 0)
                    {
                        continue;
                    }

                    // For example, a grain at (30,40) within a fragment at (10,10) maps mask pixel
                    // (2,3) to fragment pixel (22,33).
                    var particleFragmentX = i + grainBounds.X - particleFragmentBounds.X;
                    var particleFragmentY = j + grainBounds.Y - particleFragmentBounds.Y;

                    pixelCallback(particleFragmentX, particleFragmentY);
                }
            }
        }
    }
}
