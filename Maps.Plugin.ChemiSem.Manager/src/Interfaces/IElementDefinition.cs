/*
 * An element given by its atomic number and a color.
 */
using System.Windows.Media;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IElementDefinition
    {
        int AtomicNumber { get; }

        Color Color { get; }
    }
}
