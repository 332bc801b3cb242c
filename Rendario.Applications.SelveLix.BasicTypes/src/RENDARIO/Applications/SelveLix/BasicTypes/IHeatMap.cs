/*
 * Maps a byte intensity to a colour, with a name and a grayscale flag.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System.Drawing;

    public interface IHeatMap
    {
        Color GetColour(byte intensity);

        string Name { get; }

        bool IsGrayScale { get; }
    }
}
