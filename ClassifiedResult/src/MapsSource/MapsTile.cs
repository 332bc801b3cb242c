/*
 * A tile backed by a grayscale image file. Its pixels are read lazily, through the loader that
 * TileBase keeps, the first time they are used, and the image must have exactly the declared tile
 * size.
 */
using ClassifiedResult.Id;
using ClassifiedResult.Interface;
using Rendario.Applications.SelveLix.Utils.FileLoading;
using Welteren.Utils.Common.Disposable;
using System;


namespace ClassifiedResult.MapsSource
{
    public class MapsTile : TileBase
    {
        public MapsTile(string filename, TileId tileId, int x, int y, int width, int height, double micronsPerPixel, bool[] boundaries) : base(tileId, x, y, width, height, micronsPerPixel, boundaries)
        {
            // The file is opened only on the first read of Pixels, so a missing or wrongly sized
            // file fails at that point, not when the tile is constructed; the loader is disposed
            // once its Data has been returned.
            _releaseableLazyPixels = new ReleasableLazy<byte[,,]>(() =>
            {
                using (var pixelData = new GrayscaleFileLoader(filename))
                {
                    if (pixelData.Width != width || pixelData.Height != height)
                    {
                        throw new ArgumentException(string.Format(
                            "Specified image size ({0},{1}) doesn't match observed image size ({2},{3}",
                            width, height, pixelData.Width, pixelData.Height));
                    }

                    return pixelData.Data;
                }
            });
        }
    }
}
