/*
 * Wraps a single-channel byte array, indexed [row, column, channel], as an 8-bit grayscale Emgu CV
 * image, writes it to the given file, and disposes the image afterwards.
 */
using System.Drawing;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace ImageProcessing.MaskProcessing
{
    public static class ImageFactory
    {
        public static void SaveMaskToFile(byte[,,] mask, string filename)
        {
            using (var maskImge = new Image<Gray, byte>(mask))
                maskImge.Save(filename);
        }
    }
}
