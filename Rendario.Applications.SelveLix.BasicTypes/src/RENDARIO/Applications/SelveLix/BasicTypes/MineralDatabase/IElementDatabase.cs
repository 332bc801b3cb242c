/*
 * Supplies element colours by atomic number, display orderings and the highest atomic number, and
 * can be reinitialised from a colour map. The ElementListChanged event passes no arguments, so
 * listeners must query the database again after it fires.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public delegate void ElementListChanged();
    public interface IElementDatabase
    {
        Color GetElementColour(int atomicNumber);
        IEnumerable<int> GetElementsInDisplayOrder();
        IEnumerable<int> GetDefaultDisplayElements();
        int MaxAtomicNumber { get; }

        void ReInitialise(IReadOnlyDictionary<int, ElementColour> elementalColours);


        event ElementListChanged ElementListChanged;
    }

}
