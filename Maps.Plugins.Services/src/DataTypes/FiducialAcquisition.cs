using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Services.DataTypes
{
    /// <summary>
    /// Width and height of a pixel or a field on the stage.
    /// </summary>
    public struct SizeLength
    {
        public SizeLength(Length width, Length height)
        {
            Width = width;
            Height = height;
        }

        public Length Width { get; }

        public Length Height { get; }
    }

    /// <summary>
    /// An image acquired to find a fiducial: its file, where it lies on the stage and its pixels.
    /// </summary>
    public class AcquisitionInfo : IFiducialAcquisitionInfo
    {
        public AcquisitionInfo(string filePath, object acquisitionParameters, Position stagePosition, FovRectangle fov,
            int resolutionPixelWidth, int resolutionPixelHeight, SizeLength pixelSize)
        {
            FilePath = filePath;
            AcquisitionParameters = acquisitionParameters;
            StagePosition = stagePosition;
            FOV = fov;
            ResolutionPixelWidth = resolutionPixelWidth;
            ResolutionPixelHeight = resolutionPixelHeight;
            PixelSizeWidth = pixelSize.Width;
            PixelSizeHeight = pixelSize.Height;
        }

        public string FilePath { get; }
        public FovRectangle FOV { get; }
        public int ResolutionPixelWidth { get; }
        public int ResolutionPixelHeight { get; }
        public Length PixelSizeWidth { get; }
        public Length PixelSizeHeight { get; }
        public Position StagePosition { get; }
        public object AcquisitionParameters { get; }
    }

    /// <summary>
    /// Unmanaged memory large enough for the pixels of a bitmap, freed on dispose.
    /// </summary>
    public sealed class ImageBuffer : IDisposable
    {
        private ImageBuffer(int stride, int height)
        {
            Stride = stride;
            Size = stride * height;
            Buffer = Marshal.AllocHGlobal(Size);
        }

        public IntPtr Buffer { get; private set; }

        public int Size { get; }

        public int Stride { get; }

        public static ImageBuffer FromBitmapSource(BitmapSource bitmapSource)
        {
            int stride = (bitmapSource.PixelWidth * bitmapSource.Format.BitsPerPixel + 7) / 8;
            return new ImageBuffer(stride, bitmapSource.PixelHeight);
        }

        public void Dispose()
        {
            if (Buffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Buffer);
                Buffer = IntPtr.Zero;
            }
        }
    }
}
