/*
 * Declares a scan resolution as mutable X and Y pixel counts, with a simple class that sets both
 * from its constructor.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// A scan resolution in pixels.
    /// </summary>
    public interface IResolution
    {
        int X { get; set; }

        int Y { get; set; }
    }

    public class Resolution : IResolution
    {
        public Resolution(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }

        public int Y { get; set; }
    }
}
