/*
 * Immutable pairing of an atomic number with its display color, both set once in the constructor.
 */
using System.Windows.Media;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class ElementDefinition : IElementDefinition
    {
        public int AtomicNumber { get; }
        public Color Color { get; }

        public ElementDefinition(int atomicNumber, Color color)
        {
            AtomicNumber = atomicNumber;
            Color = color;
        }
    }
}
