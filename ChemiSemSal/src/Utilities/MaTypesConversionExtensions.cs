/*
 * Converts BraroTec microanalysis types to and from the EdsAnalysis interface types: images, pixel
 * formats, resolutions, colors and quant map types. Values outside the supported sets throw
 * InvalidOperationException rather than mapping to a default.
 */
using EIMA = ChemiSemSal.EdsAnalysis.Interface;
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.Utilities
{
    internal static class MaTypesConversionExtensions
    {
        public static EIMA.Image ToImage(this IMaImage maValue)
        {
            var format = maValue.PixelFormat.ToPixelFormat();
            var resolution = maValue.Resolution.ToResolution();
            var data = maValue.GetDataCopy();
            return new EIMA.Image(format, resolution, data);
        }

        public static EIMA.PixelFormat ToPixelFormat(this MaPixelFormat maValue)
        {
            switch (maValue)
            {
                case MaPixelFormat.maPixelFormat_8bppGrayscale: return EIMA.PixelFormat.Gray8;
                case MaPixelFormat.maPixelFormat_16bppGrayscale: return EIMA.PixelFormat.Gray16;
                // The library's 24-bit format is mapped to Bgr24, so ImageUtils reads its bytes
                // with blue first and red third.
                case MaPixelFormat.maPixelFormat_24bppRGB: return EIMA.PixelFormat.Bgr24;
                default:
                    throw new System.InvalidOperationException($"Pixel format is not supported ({maValue}).");
            }
        }

        public static EIMA.Resolution ToResolution(this MaResolution maValue)
        {
            return new EIMA.Resolution(maValue.Width, maValue.Height);
        }

        public static EIMA.Color ToColor(this MaColor maValue)
        {
            return new EIMA.Color(maValue.R, maValue.G, maValue.B);
        }

        /// <summary>
        /// Builds a new MaColor and copies the three channels, the inverse of ToColor.
        /// </summary>
        public static MaColor ToMaColor(this EIMA.Color value)
        {
            var maColor = new MaColor();
            maColor.R = value.R;
            maColor.G = value.G;
            maColor.B = value.B;
            return maColor;
        }

        /// <summary>
        /// Only atomic and weight percentage map; any other quant maps type throws.
        /// </summary>
        public static ElementShareType ToElementShareType(this EIMA.QuantMapsType self)
        {
            switch (self)
            {
                case EIMA.QuantMapsType.AtomicPercentage: return ElementShareType.estAtomPerCent;
                case EIMA.QuantMapsType.WeightPercentage: return ElementShareType.estWeightPerCent;
                default:
                    throw new System.InvalidOperationException($"Unsupported quant maps type ({self}).");
            }
        }
    }
}
