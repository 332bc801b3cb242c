using System;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace Maps.Plugin.Velox.Manager
{
    /// <summary>
    /// Contains utility functions that allows manipulation with velox *.tif image format.
    /// </summary>
    public static class TiffUtilities
    {
        /// <summary>
        /// Copy velox tif tags from source image to target image if the do not exists in the  target image.
        /// </summary>
        /// <param name="sourceImagePath">Soruce image path containing velox tif tags.</param>
        /// <param name="targetImagePath">Target image path where velox tif tags will be added if they do not exists.</param>
        /// <returns>True if succesfull.</returns>
        public static bool CopyVeloxTiffTags(string sourceImagePath, string targetImagePath)
        {
            if (String.IsNullOrEmpty(sourceImagePath))
            {
                throw new ArgumentException("Source image path cannot be null or empty string");
            }

            if (String.IsNullOrEmpty(targetImagePath))
            {
                throw new ArgumentException("Target image path cannot be null or empty string");
            }

            if (File.Exists(sourceImagePath) == false)
            {
                throw new FileNotFoundException("Source image path does not exist.");
            }

            if (File.Exists(targetImagePath) == false)
            {
                throw new FileNotFoundException("Target image path does not exist.");
            }

            // The extender must be registered before Tiff.Open so the custom tags are known while
            // the file is parsed; disposing it restores the previous extender.
            using (VeloxTiffTagExtender tiffTagExtender = new VeloxTiffTagExtender())
            {
                using (Tiff sourceImage = Tiff.Open(sourceImagePath, "r"))
                {
                    // Append mode keeps the existing image data and lets the directory be
                    // rewritten in place.
                    using (Tiff targetImage = Tiff.Open(targetImagePath, "a"))
                    {
                        // Only the first image directory receives the tags.
                        targetImage.SetDirectory(0);

                        FieldValue[] deltaX = sourceImage.GetField(VeloxTiffTagExtender.DeltaXTag);
                        FieldValue[] deltaY = sourceImage.GetField(VeloxTiffTagExtender.DeltaYTag);
                        FieldValue[] imageResolutionUnit = sourceImage.GetField(VeloxTiffTagExtender.ResolutionUnitTag);
                        // All three tags must exist in the source; if any is missing, nothing is
                        // written and false is returned.
                        if (deltaX == null || deltaY == null || imageResolutionUnit == null)
                        {
                            return false;
                        }

                        // Add data to the target image's TIFF tags.
                        bool deltaXSetResult = targetImage.SetField(VeloxTiffTagExtender.DeltaXTag, deltaX[0]);
                        bool deltaYSetResult = targetImage.SetField(VeloxTiffTagExtender.DeltaYTag, deltaY[0]);
                        bool imageResolutionSetResult = targetImage.SetField(VeloxTiffTagExtender.ResolutionUnitTag, imageResolutionUnit[0]);
                        // Nothing is rewritten if any tag is rejected, although tags already set
                        // may remain in memory until the handle closes.
                        if (!deltaXSetResult || !deltaYSetResult || !imageResolutionSetResult)
                        {
                            return false;
                        }

                        // Write the directory to the end of the file.
                        targetImage.RewriteDirectory();
                        // Closing here flushes the rewritten directory before the extender is
                        // removed at the end of the outer using block.
                        targetImage.Close();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Check if velox tif tags are available in source image.
        /// </summary>
        /// <param name="sourceImagePath">Source image path.</param>
        /// <returns>True if velox tif tags are present in the source image file.</returns>
        public static bool AreTiffTagsAvailable(string sourceImagePath)
        {
            if (String.IsNullOrEmpty(sourceImagePath))
            {
                throw new ArgumentException("Source image path cannot be null or empty");
            }


            if (File.Exists(sourceImagePath) == false)
            {
                throw new FileNotFoundException("Source image path does not exist.");
            }

            // Without the extender the custom tags would be unknown and GetField would return
            // null, so every image would report false.
            using (VeloxTiffTagExtender tiffTagExtender = new VeloxTiffTagExtender())
            {
                using (Tiff sourceImage = Tiff.Open(sourceImagePath, "r"))
                {
                    FieldValue[] deltaX = sourceImage.GetField(VeloxTiffTagExtender.DeltaXTag);
                    FieldValue[] deltaY = sourceImage.GetField(VeloxTiffTagExtender.DeltaYTag);
                    FieldValue[] imageResolutionUnit = sourceImage.GetField(VeloxTiffTagExtender.ResolutionUnitTag);
                    if (deltaX == null || deltaY == null || imageResolutionUnit == null)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
