/*
 * Input and output types for matching an image pattern: MatchImageParameters names two image
 * files, where and at what rotation the second lies on the stage, the pixel size, and the pattern
 * slice in pixels; MatchImageResults returns a FoundLocation with a pass flag.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    public class MatchImageParameters
    {
        public string FirstImageFile { get; private set; }

        public string SecondImageFile { get; private set; }

        public Position SecondImageStagePosition { get; private set; }

        public Angle SecondImageRotation { get; private set; }

        public Length PixelSize { get; private set; }

        /// <summary>
        /// Width of the slice of the image pattern to match in pixel
        /// </summary>
        public int PatternWidth { get; private set; }

        /// <summary>
        /// Height of the slice of the image pattern to match in pixel
        /// </summary>
        public int PatternHeight { get; private set; }

        /// <summary>
        /// The parameter named secondImage feeds SecondImageFile; every value is stored unchecked,
        /// so zero or negative pattern sizes and null file names pass straight through.
        /// </summary>
        public MatchImageParameters(string firstImageFile, string secondImage, Position secondImageStagePosition, Angle secondImageRotation, Length pixelSize, int patternWidth, int patternHeight)
        {
            FirstImageFile = firstImageFile;
            SecondImageFile = secondImage;
            SecondImageStagePosition = secondImageStagePosition;
            SecondImageRotation = secondImageRotation;
            PixelSize = pixelSize;
            PatternWidth = patternWidth;
            PatternHeight = patternHeight;
        }
    }

    /// <summary>
    /// Unlike the parameters, both result properties have public setters and may be changed after
    /// construction.
    /// </summary>
    public class MatchImageResults
    {
        public FoundLocation MatchedLocation { get; set; }
        public bool Passed { get; set; }

        public MatchImageResults(FoundLocation matchedLocation, bool passed)
        {
            MatchedLocation = matchedLocation;
            Passed = passed;
        }
    }
}
