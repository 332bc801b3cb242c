/*
 * Makes tightly packed buffers, with the stride equal to the width and no leading offset.
 */
namespace ClassifiedResult.Types
{
    using Rendario.Applications.SelveLix.BasicTypes.Classification;

    public class PixelDataFactory<T> : IPixelDataFactory<T> where T : struct
    {
        public IContiguousPixelData<T> Create(int width, int height)
        {
            return new PixelData<T>(width, height, width, 0);
        }
    }
}
