/*
 * Splits a particle by scoring thin dark cracks in its BSE image. The constructor builds a circle
 * of sample offsets from crack radius 2 and precomputes, for each offset, the lines it lies on.
 * FindCracks uses these tables to score every pixel, FindCracksAndMerge restricts the scores to
 * the particle's footprint, and Submerge lowers a cut from just above FDeaggThresh until the
 * scores fall apart into several components. If that fails and EDeaggAmount is positive, an EDeagg
 * pass on the hole-filled mask is tried instead. After a successful split, the base class's
 * Subside grows the regions back, and the border added at the start is shrunk before cookie
 * cutting.
 */
using ImageProcessing.ParticleProcessing.MLA;
using System;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Collections.Generic;
using Emgu.CV.CvEnum;
using System.Linq;
using System.Drawing;
using Emgu.CV.Util;
using Rendario.Applications.SelveLix.Utils;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.MathHelpers;
using System.Threading;

namespace ImageProcessing
{
    public sealed class FDeagg: DeaggBase
    {
        readonly int lines;
        readonly int circleN;
        /// <summary>
        /// One row per sample point: column 0 is the row offset, column 1 the column offset, and
        /// each column from StartColumn on flags whether the point lies on the line numbered by
        /// that column minus StartColumn.
        /// </summary>
        readonly int[,] circle;
        readonly int crackRadius;

        const int IIMMAX = 255;
        /// <summary>
        /// For each circle row, the flagged columns from StartColumn on, so the per-pixel loops
        /// visit only the lines a point lies on.
        /// </summary>
        readonly List<int[]> nonZeroCircleIndices;

        public FDeagg(IImage8Bit tileBseImage, short upperBackgroundThreshold, short lowerBackgroundThreshold,
            int minimumParticleSizePixels)
            : base(tileBseImage, upperBackgroundThreshold, lowerBackgroundThreshold, minimumParticleSizePixels)
        {
            crackRadius = 2;
            // lines is four times the radius, 8 here; FindCracks sizes its line-maximum buffer as
            // lines + 1.
            lines = 4 * crackRadius;
            circle = CircleCreator.DefineCirclePoints(crackRadius, lines, out circleN);

            nonZeroCircleIndices = BuildNonZeroCircleIndices(circle);
        }

        static List<int[]> BuildNonZeroCircleIndices(int[,] circle)
        {
            var indexList = new List<int[]>();
            for (int i = 0; i < circle.GetLength(0); i++)
            {
                var tempList = new List<int>();
                for (int j = StartColumn; j < circle.GetLength(1); j++)
                {
                    if (circle[i, j] != 0)
                        tempList.Add(j);
                }
                indexList.Add(tempList.ToArray());
            }
            return indexList;
        }
        const int StartColumn = 2;
        /// <summary>
        /// An FDeaggThresh at or below this skips crack detection altogether.
        /// </summary>
        const int MinimumLowThresholdSafetyCutoff = 2;


        public override List<IProcessingParticle> Deagglomerate(IProcessingParticle inputImage, IIterationSplitSettings iterationSettings, CancellationToken cancellationToken = default(CancellationToken), bool produceTestingResults = false)
        {
            var eDeaggAmount = iterationSettings.EDeaggAmount;
            var fDeaggThresh = iterationSettings.FDeaggThresh;

            Image<Gray, byte> newImg = null;
            try
            {
                newImg = inputImage.BseData.Image.Copy();
                
                // Reset so that the null check after Submerge builds a fresh mask for this call.
                MaskResultImage = null;

                // This exit returns a one-element list holding the input itself, whereas an
                // unsplit result later returns null.
                if (fDeaggThresh <= MinimumLowThresholdSafetyCutoff)
                    return new List<IProcessingParticle>{inputImage};

                // The image is padded by StartColumn before scanning and ShrinkBorder trims the
                // same amount at the end, so both calls must use the same width.
                ExtendBorder(ref newImg, StartColumn);
                var cracksImg = FindCracksAndMerge(newImg);

                int maxIntensitySubmerged;
                // maxIntensitySubmerged receives the last cut level tried, and Subside later
                // starts from it.
                var enoughSeparationFromSubmerge = Submerge(cracksImg, fDeaggThresh, out maxIntensitySubmerged);//debubble
                if (MaskResultImage == null)
                {
                    // The fallback mask marks every nonzero pixel of the padded image as 255, in
                    // the int format the later steps expect.
                    using (var temp = newImg.Copy())
                    using (var grayImage = temp.ThresholdBinary(new Gray(0.0), new Gray(255.0)))
                    using (var grayMat = grayImage.Mat)
                        MaskResultImage = grayMat.ToImage<Gray, int>(false);
                }
                //above needs at least an initial mask result image.


                if (!enoughSeparationFromSubmerge && eDeaggAmount > 0)
                {
                    // Crack scores gave fewer than two pieces, so EDeagg runs on the padded BSE
                    // image masked to the hole-filled footprint. ForceFinalRendering makes it
                    // return a list even for one piece, more than one piece counts as separation,
                    // and its mask replaces MaskResultImage.
                    using(var grayMat = MaskResultImage.Mat)
                    using (var tempImg = grayMat.ToImage<Gray, byte>(false))
                    {
                        //if the number of particles is 1, use eDeAgg
                        //inside ed-agg, also have to FIll the holes then.
                        //edeagg sometimes makes no forward progress. 
                        Image<Gray, byte> tempImg2 = null;
                        try
                        {
                            tempImg2 = tempImg;
                            FillHoles(ref tempImg2);
                            ProcessingParticle p;

                            using (var tempImg3 = newImg.Copy(tempImg2))
                            {
                                var edia = new EDeagg(new Image8Bit(tempImg3), upperBackgroundThreshold, lowerBackgroundThreshold,
                                                            minimumParticleSizePixel) { ForceFinalRendering = true };

                                using (edia)
                                {
                                    p = new ProcessingParticle(tempImg3, null, null, Rectangle.Empty, 0, 0);
                                    // No token is passed here, so this inner pass cannot be
                                    // cancelled.
                                    enoughSeparationFromSubmerge = edia.Deagglomerate(p, iterationSettings).Count > 1;
                                    MaskResultImage = edia.MaskResultImage.Copy();
                                }
                            }

                        }
                        finally
                        {
                            tempImg2?.Dispose();
                        }
                    }
                }

                if (enoughSeparationFromSubmerge)
                    unsafe
                    {
                        // Pixels are bucketed by intensity with their counts in the 256-entry
                        // histogram, and Subside receives both together with the cut level.
                        var histogram = new int[256];
                        var unsortedPixelsPartitionedByIntensity = ImageValue2Array(newImg, StartColumn, histogram); //sort the image by intensity.
                        
                        Subside(MaskResultImage, maxIntensitySubmerged, unsortedPixelsPartitionedByIntensity, histogram);
                    }
                // The int mask is narrowed to bytes for ShrinkBorder and widened back, which
                // removes the StartColumn padding before labels are cut into particles.
                using (var temp = MaskResultImage.Mat)
                using (var grayImage = temp.ToImage<Gray, byte>(false))
                using (var mat2 = ShrinkBorder(grayImage, StartColumn).Mat)
                    MaskResultImage = mat2.ToImage<Gray, int>(false);//shrink the border

                var labelDict = CookieCuttingAndFillHoles(MaskResultImage);
                // One label means no split, and null reports that, as EDeagg does without
                // ForceFinalRendering.
                if (labelDict.Count == 1)
                    return null;

                return ProcessingParticleCreator.CreateParticlesFromLabelDictionary(
                    inputImage,
                    labelDict
                );
            }
            finally
            {
                newImg?.Dispose();
            }
        }

        /// <summary>
        /// Tries cut levels from FDeaggThresh + 3 (at most 255) down to FDeaggThresh and stops at
        /// the first that leaves more than two labels: background plus at least two components.
        /// With FDeaggThresh 10 it tries 13, 12, 11 and 10; if none splits, cutThresh ends at 9 and
        /// false is returned.
        /// </summary>
        private bool Submerge(Image<Gray, byte> cracksImg, int fDeaggThresh, out int cutThresh)
        {
            var num_labels = 1;
            cutThresh = Math.Min(IIMMAX, fDeaggThresh + 3);
            using (var lables = new Mat())
            {
                while (cutThresh >= fDeaggThresh)
                {
                    // Components are counted only when RangeThreshold reports a positive result
                    // for this level.
                    if(RangeThreshold(cracksImg, cutThresh, IIMMAX, 0) > 0)
                    {
                        num_labels = CvInvoke.ConnectedComponents(cracksImg, lables, LineType.EightConnected);
                        if(num_labels > 2)
                            break;
                    }
                    cutThresh -= 1;
                }
                return num_labels > 2;
            }
        }

        /// <summary>
        /// Makes the score image cover exactly the input's nonzero pixels. A foreground pixel
        /// scoring 0 is raised to 1, so it stays in the footprint, and every background pixel is
        /// forced to 0.
        /// </summary>
        private Image<Gray, byte> FindCracksAndMerge(Image<Gray, byte> newImg)
        {
            var imgInputData = newImg.Data;
            var imgOutput = FindCracks(newImg);
            var imgOutputData = imgOutput.Data;
            
            var height = newImg.Height;
            var width = newImg.Width;
            for (var i = 0; i < height; i++)
            {
                for (var j = 0; j < width; j++)
                {
                    if (imgInputData[i, j, 0] > 0)
                    {
                        if (imgOutputData[i, j, 0] == 0)
                            imgOutputData[i, j, 0] = 1;
                    }
                    else
                        imgOutputData[i, j, 0] = 0;
                }
            }
            return imgOutput;
        }

        /// <summary>
        /// Find any pixels that are less than others if we walk in a circle around them
        /// </summary>
        private unsafe Image<Gray, byte> FindCracks(Image<Gray, byte> imgInput)
        {
            // The output starts as a copy so that its data buffer can receive the scores written
            // by SaveOutput.
            var imgOutput = imgInput.Copy();
            var imgOutputData = imgOutput.Data;

            var imgHeight = imgOutput.Height;
            var imgWidth = imgOutput.Width;
            var pixels = new int[lines + 1];
            // Both accumulators start at 255 and only ever decrease. imgLines, written through
            // pImgCircle, keeps the least circle maximum over the scans that reached each pixel;
            // imgCircle, written through pImgLines, keeps the least line maximum.
            var imgCircle = new int[imgHeight + 1, imgWidth + 1];
            var imgLines = new int[imgHeight + 1, imgWidth + 1];
            
            imgLines.Fill(IIMMAX);
            imgCircle.Fill(IIMMAX);

            var circle_width = circle.GetLength(1);
            // Row strides are taken from each array's second dimension, since the accumulators are
            // one column wider than the image.
            var imgCircleDataWidth = imgLines.GetLength(1);
            var imgInputDataWidth = imgOutputData.GetLength(1);
            var imgLinesDataWidth = imgCircle.GetLength(1);

            //private vars
            int height, max, circleI, j;

            fixed (int* pCircle = &circle[0, 0])
            fixed (int* pCrackData = &pixels[0])
            fixed (int* pImgCircle = &imgLines[0, 0])
            fixed (int* pImgLines = &imgCircle[0, 0])
            fixed (byte* ptrToImgInputDataBase = &imgOutputData[0, 0, 0])
            {
                //to find cracks
                for (height = 0; height < imgHeight; height++)
                {
                    for (int width = 0; width < imgWidth; width++)
                    {
                        // For each centre pixel, max and the line maxima in pixels start again
                        // from 0.
                        max = 0;
                        pixels.FillWithZeros();
                        j = 0;
                        //find pixels of those circles such that there is something out there and less than "upper background" threshold
                        //fetch pixel to crack data
                        for (circleI = 0; circleI < circleN; circleI++, j += circle_width)
                        {
                            var scanCircleIndexHeight = pCircle[j] + height;
                            if(scanCircleIndexHeight < 0 || scanCircleIndexHeight >= imgHeight)
                                continue;
                            var scanCircleIndexWidth = pCircle[j + 1] + width;
                            if(scanCircleIndexWidth < 0 || scanCircleIndexWidth >= imgWidth)
                                continue;
                            
                            // The flat index assumes one channel per pixel and uses the managed
                            // data's row stride.
                            var tempPixelVal = ptrToImgInputDataBase[scanCircleIndexHeight* imgInputDataWidth + scanCircleIndexWidth];
                            // Zero samples are background and add nothing to max or to the line
                            // maxima.
                            if (tempPixelVal <= 0)
                                continue;
                            
                            //not 0 when we are in a tile. find the max.
                            max = Math.Max(max, tempPixelVal);
                            ComputeLineMaximumNew(tempPixelVal,
                                pCrackData, circleI);
                        }

                        j = 0;

                        //find minimum of max of pixels crossing along the line which is bigger than a pixel itself 
                        for (circleI = 0; circleI < circleN; circleI++, j += circle_width)
                        {
                            // This pass visits the same in-bounds points without the zero check,
                            // so background points on the circle also receive the minima.
                            var scanCircleIndexHeight = pCircle[j] + height;
                            if (scanCircleIndexHeight < 0 || scanCircleIndexHeight >= imgHeight)
                                continue;
                            var scanCircleIndexWidth = pCircle[j + 1] + width;
                            if (scanCircleIndexWidth < 0 || scanCircleIndexWidth >= imgWidth)
                                continue;

                            var idToImgLines = imgLines.GetLength(1) * scanCircleIndexHeight + scanCircleIndexWidth;
                            pImgCircle[idToImgLines] = Math.Min(pImgCircle[idToImgLines], max);//store the min for a particular pixel by searching it's surrounding

                            var idToImgCircle = imgCircle.GetLength(1) * scanCircleIndexHeight
                                              + scanCircleIndexWidth;
                            var minVal = pImgLines[idToImgCircle];
                            // ComputeMinimumNew lowers the stored value to the least line maximum
                            // among the lines this circle row lies on.
                            minVal = ComputeMinimumNew(pCircle, pCrackData, j, minVal, circleI);

                            pImgLines[idToImgCircle] = minVal;
                        }
                    }
                }

                // Each pixel's score is its least circle maximum minus its least line maximum,
                // cast to byte; a pixel whose accumulators both stayed at 255 scores 0.
                SaveOutput(imgHeight, imgWidth, imgCircleDataWidth, imgInputDataWidth, imgLinesDataWidth,
                    pImgCircle, pImgLines, ptrToImgInputDataBase);

                return imgOutput;
            }
        }

        /// <summary>
        /// Walks the three buffers row by row, each with its own stride, because the accumulators
        /// and the image data differ in row width.
        /// </summary>
        private static unsafe void SaveOutput(int height, int width, int imgCircleStride, int imgInputDataStride, int imgLinesStride,
            int* pImgCircle, int* pImgLines, byte* ptrToImgInputDataBase)
        {
            for (int i = 0; i < height; i++)
            {
                var imgInputDataTemp = imgInputDataStride * i;
                var imgCircleDataTemp = imgCircleStride * i;
                var imgLinesDataTemp = imgLinesStride * i;
                for (var j = 0; j < width; j++, imgInputDataTemp++, imgCircleDataTemp++, imgLinesDataTemp++)
                    ptrToImgInputDataBase[imgInputDataTemp] = (byte)(pImgCircle[imgCircleDataTemp] - pImgLines[imgLinesDataTemp]);
            }
        }

        /// <summary>
        /// j is the circle row, and the line index is the column minus StartColumn, as in
        /// ComputeLineMaximumNew. The loop stops once the minimum reaches 0, since it cannot go
        /// lower.
        /// </summary>
        private unsafe int ComputeMinimumNew(int* pCircle, int* pLineMax, int offset, int currentMinimum, int j)
        {
            // compute: if ( circles[i] != 0 && ( k = line_id_testing(i,j) ) >= 0 ) res=min(res,lm[k]);
            int[] existingCircleIndieces = nonZeroCircleIndices[j];
            for (var i = 0; i < existingCircleIndieces.Length && currentMinimum != 0; i++)
            {
                var cInd = existingCircleIndieces[i] - StartColumn;
                currentMinimum = Math.Min(currentMinimum, pLineMax[cInd]);
            }
            return currentMinimum;
        }

        /// <summary>
        /// Raises the running maximum of every line this circle row lies on to at least p.
        /// </summary>
        private unsafe void ComputeLineMaximumNew(int p, int* pLineMax, int j)
        {
            //compute: if ( circle[i] != 0 && ( k = line_id_testing(i,j) ) >= 0 ) lb[k]=max(lb[k],p);
            int[] existingCircleIndieces = nonZeroCircleIndices[j];
            foreach (var circleIndex in existingCircleIndieces)
            {
                var lineIndex = circleIndex - StartColumn;
                pLineMax[lineIndex] = Math.Max(pLineMax[lineIndex], p);
            }
        }
    }
}
