using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

using Rendario.Applications.Perseus.Base.Types;

using Maps.Common.OpenCV;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// to add a new service function to the list you must add an EventArgs-derived argument object that is transferred to plugins and
    /// a function with parameters (at least for the EventArgs, maybe more) in the interface IImageProcessingService (this one) and
    /// also an implementation in ImageProcessingService!
    /// Maybe a couple of event triggers are needed as well.
    /// ATTENTION: The plugin needs to know from its manifest.xml file that it wants to receive such events!
    /// </summary> 
    public interface IImageProcessingService
    {
        /// <summary>
        /// Searches the given layers for the pattern image. The pattern is compared at
        /// patternImagePixelSize, so it must match the resolution the pyramid produces. Progress
        /// values run from 0.0 to 1.0 and may arrive on any thread, so UI updates have to be
        /// marshalled to the dispatcher. Cancellation goes through cancellationToken.
        /// </summary>
        Task<ImageFinderResults> MatchAndFindImages(
            PatternImageFinderParameters searchParams,
            IEnumerable<IVisibleLayer> searchLayers,
            BitmapSource patternImage,
 
            /// <summary>The target resolution of the pattern image as used in the ImagePyramid.CreateHomogenousSubBitmapForSize() function.</summary>
            Length patternImagePixelSize,

            /// <summary>
            /// Optional, can be null.
            /// This delegate is called with a double parameter between 0.0 and 1.0 to visualize the progress
            /// of the operation.
            /// The call occurs on a thread of unknown origin.
            /// </summary>
            ProgressUpdateDelegate progressUpdateCallback,                        
            CancellationToken cancellationToken);

        /// <summary>
        /// Performs registration of two images (source and target) and returns the results as MatchImageResults.
        /// </summary>
        /// <param name="matchParams">Algorithm type and data required for the image registration.</param>
        /// <returns>Image registration results.</returns>
        Task<MatchImageResults> MatchImageAsync(MatchImageParameters matchParams);

        /// <summary>
        /// Matches two overlapping images in the desired resolution
        /// </summary>
        /// <param name="firstImageFile">the full path to the first image</param>
        /// <param name="secondImageFile">the full path to the second image</param>
        /// <returns>the offset between the two images and which second image to move</returns>
        Task<System.Tuple<ImageOffset, bool>> MatchImageOffsetAsync(string firstImageFile, string secondImageFile);

        /// <summary>
        /// Rotate an image by the given angle. The rotated image will be saved in the project folder.
        /// </summary>
        /// <param name="imageFile">the full path to the image file</param>
        /// <param name="rotationAngle">the rotation angle, a positve value will rotate clockwise, a negative value counterclockwise.</param>
        void RotateImage(string imageFile, Angle rotationAngle);

        /// <summary>
        /// Rotates an image and keeps its metadata, optical information, and color space by the given angle.
        /// The rotated image will be saved in the project folder.
        /// </summary>
        /// <param name="imageFile">the full path to the image file</param>
        /// <param name="rotationAngle">the rotation angle, a positve value will rotate clockwise, a negative value counterclockwise.</param>
        void RotateImageAndKeepData(string imageFile, Angle rotationAngle);

        /// <summary>
        /// Merges a focus stack of images into a single image. The images in the list must be in the correct order,
        /// otherwise the result is undefined. Focus stacks for tiles in a tilelayer there is a dedicated method in the
        /// IFocusStackProcessingService, which handles, among other things, the correct file name order and proper
        /// file paths for these images.
        /// </summary>
        /// <param name="imageFiles">Images in list represent focus stack where first is closest and last is farthest from the camera away</param>
        /// <param name="outputPath">Output image path</param>
        void MergeFocusStack(List<string> imageFiles, string outputPath);
    }
}
