/*
 * Classifies image sizes as wide or legacy by exact membership in fixed SEM and map resolution
 * tables, and converts between map binning factors and map resolutions. Binning factors 1, 2 and 4
 * map to indices 0, 1 and 2, which index the map tables ordered from full size down to a quarter.
 */
using System;
using System.Linq;
using ChemiSemSal.EdsAnalysis.Interface;

namespace ChemiSemSal.EdsAnalysis
{
    internal static class ResolutionHelper
    {
        /// <summary>
        /// The SEM tables hold full-frame sizes and are used only for membership in the
        /// aspect-ratio checks.
        /// </summary>
        private static readonly Resolution[] _legacySemResolutions = {
            new Resolution(512, 442),
            new Resolution(1024, 884),
            new Resolution(2048, 1768),
            new Resolution(4096, 3536)
        };

        private static readonly Resolution[] _wideSemResolutions = {
            new Resolution(768, 512),
            new Resolution(1536, 1024),
            new Resolution(3072, 2048),
            new Resolution(6144, 4096)
        };

        /// <summary>
        /// Index order matters: MapBinningFactorToMapResolution reads these by binning index, so
        /// binning 2 on a legacy tile gives 256 x 221.
        /// </summary>
        private static readonly Resolution[] _legacyMapResolutions = {
            new Resolution(512, 442),
            new Resolution(256, 221),
            new Resolution(128, 111)
        };

        private static readonly Resolution[] _wideMapResolutions = {
            new Resolution(768, 512),
            new Resolution(384, 256),
            new Resolution(192, 128)
        };

        /// <summary>
        /// Contains relies on Resolution's equality; a size that is not listed is not wide, even if
        /// it has the same shape.
        /// </summary>
        public static bool IsResolutionWide(Resolution resolution) => _wideSemResolutions.Concat(_wideMapResolutions).Contains(resolution);

        public static AspectRatioType GetAspectRatioType(int width, int height) => GetAspectRatioType(new Resolution(width, height));

        public static AspectRatioType GetAspectRatioType(Resolution resolution)
        {
            // Wide is tested first, but no size appears in both a wide and a legacy table, so the
            // order doesn't change results.
            if (_wideSemResolutions.Concat(_wideMapResolutions).Contains(resolution))
            {
                return AspectRatioType.Wide;
            }

            if (_legacySemResolutions.Concat(_legacyMapResolutions).Contains(resolution))
            {
                return AspectRatioType.Legacy;
            }

            return AspectRatioType.Unsupported;
        }

        public static Resolution MapBinningFactorToMapResolution(int binningFactor, AspectRatioType aspectRatioType)
        {
            switch (aspectRatioType)
            {
                case AspectRatioType.Wide:
                    return _wideMapResolutions[MapBinningFactorToMapResolutionIndex(binningFactor)];
                case AspectRatioType.Legacy:
                    return _legacyMapResolutions[MapBinningFactorToMapResolutionIndex(binningFactor)];
                default:
                    // Unsupported aspect ratios are rejected here rather than falling back to a
                    // table.
                    throw new InvalidOperationException($"Unsupported aspect ratio type {aspectRatioType}");
            }
        }

        /// <summary>
        /// Example: 384 x 256 is at index 1 of the wide map table, giving binning factor 2;
        /// SEM-only sizes such as 1024 x 884 throw.
        /// </summary>
        public static int MapResolutionToMapBinningFactor(Resolution mapResolution)
        {
            if (_wideMapResolutions.Contains(mapResolution))
            {
                int index = _wideMapResolutions.ToList().IndexOf(mapResolution);
                return MapResolutionIndexToMapBinningFactor(index);
            }

            if (_legacyMapResolutions.Contains(mapResolution))
            {
                int index = _legacyMapResolutions.ToList().IndexOf(mapResolution);
                return MapResolutionIndexToMapBinningFactor(index);
            }

            throw new InvalidOperationException($"Map resolution is invalid ({mapResolution})");
        }

        /// <summary>
        /// Only 1, 2 and 4 are valid; any other factor throws instead of clamping.
        /// </summary>
        public static int MapBinningFactorToMapResolutionIndex(int binningFactor)
        {
            switch (binningFactor)
            {
                case 1:
                    return 0;
                case 2:
                    return 1;
                case 4:
                    return 2;
                default:
                    throw new InvalidOperationException($"Map binning factor is invalid ({binningFactor})");
            }
        }

        public static int MapResolutionIndexToMapBinningFactor(int resolutionIndex)
        {
            switch (resolutionIndex)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 4;
                default:
                    throw new InvalidOperationException($"Map resolution index is invalid ({resolutionIndex})");
            }
        }

        public static AspectRatioType AspectRatioToAspectRatioType(double aspectRatio)
        {
            // Exact double comparison: 512/442 and 256/221 are equal, and every wide entry gives
            // exactly 1.5. An input of 1.5 therefore returns Wide, while a ratio rounded
            // differently returns Unsupported.
            bool legacy = _legacySemResolutions.Concat(_legacyMapResolutions)
                .Any(resolution => ((double)resolution.Width / resolution.Height).Equals(aspectRatio));

            if (legacy)
            {
                return AspectRatioType.Legacy;
            }

            bool wide = _wideSemResolutions.Concat(_wideMapResolutions)
                .Any(resolution => ((double)resolution.Width / resolution.Height).Equals(aspectRatio));

            if (wide)
            {
                return AspectRatioType.Wide;
            }

            return AspectRatioType.Unsupported;
        }
    }
}
