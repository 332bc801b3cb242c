/*
 * Wraps a caller-supplied three-dimensional byte array as a single-channel mask. The indexer takes
 * (x, y) and reads the array in row-first [y, x, 0] order.
 */
namespace ClassifiedResult.Types
{
    using Rendario.Applications.SelveLix.BasicTypes.Classification;

    public class MaskData : IMaskData
    {
        /// <summary>
        /// The array is stored as passed and is not copied. Width and Height are not checked
        /// against its dimensions.
        /// </summary>
        public byte[,,] Mask;

        public MaskData(int width, int height, byte[,,] mask)
        {
            Width = width;
            Height = height;
            Mask = mask;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public byte this[int x, int y]
        {
            get => Mask[y, x, 0];
            set => Mask[y, x, 0] = value;
        }
    }
}
