using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using Welteren.Utils.Common.QSUtils;
using System.Xml.Schema;
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// Represents an exception occurring during element database parsing
    /// </summary>
    /// <seealso cref="System.Exception" />
    public class ElementDatabaseException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementDatabaseException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ElementDatabaseException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementDatabaseException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ElementDatabaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Manages the displaying of element colours
    /// </summary>
    public class ElementDatabase : IElementDatabase
    {    
        /// <summary>
        /// The minimum number of elements the database needs to hold is 92
        /// </summary>
        public const int MinimumNumberOfElementsStored = 92;

        private IReadOnlyDictionary<int, ElementColour> _elementColours;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementDatabase"/> class.
        /// </summary>
        public ElementDatabase()
        {
            _elementColours = new Dictionary<int, ElementColour>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementDatabase"/> class.
        /// </summary>
        /// <param name="elementalColours">The elemental colours.</param>
        internal ElementDatabase(IReadOnlyDictionary<int, ElementColour> elementalColours)
        {
            ReInitialise(elementalColours);
        }

        /// <summary>
        /// Re-initialises the database with the given elemental colours.
        /// </summary>
        /// <param name="elementalColours">The elemental colours.</param>
        public void ReInitialise(IReadOnlyDictionary<int, ElementColour> elementalColours)
        {
            _elementColours = elementalColours;

            // The count is checked after the assignment, so a short dictionary is still stored
            // when this throws and the change event is not raised.
            if(_elementColours.Count < MinimumNumberOfElementsStored)
                throw new ArgumentException("Not enough element colours were supplied - need enough to cover hydrogen to uranium, with a blank entry for the nuk", nameof(elementalColours));

            // Listeners run only after a successful replacement, so they never see a set smaller
            // than the minimum.
            ElementListChanged?.Invoke();
        }

        /// <summary>
        /// Called when [element list changed].
        /// </summary>
        public event ElementListChanged ElementListChanged;

        /// <summary>
        /// Gets the element colour.
        /// </summary>
        /// <param name="atomicNumber">The atomic number to obtain.</param>
        /// <returns>System.Drawing.Color.</returns>
        public Color GetElementColour(int atomicNumber)
        {
            // The count is used as the highest valid atomic number, which assumes keys run
            // contiguously from 1; a gap gives a missing-key exception rather than this one.
            if(atomicNumber < 1 || atomicNumber > _elementColours.Count)
                throw new ArgumentOutOfRangeException(nameof(atomicNumber), $"The atomic number {atomicNumber} is out of range");

            var c = _elementColours[atomicNumber].Colour;
            // A new Color is built from the four channels, so no reference to the stored colour
            // object is handed out.
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// Gets the elements in display order.
        /// </summary>
        /// <returns>All elements for which a colour is currently defined.</returns>
        public IEnumerable<int> GetElementsInDisplayOrder()
        {
            // Ties in sort order keep the dictionary's enumeration order, since OrderBy is stable.
            return _elementColours.Values
                .OrderBy(el => el.SortOrder)
                .Select(el =>el.AtomicNumber);
        }

        /// <summary>
        /// Gets the atomic numbers of the elements to display by default
        /// </summary>
        /// <returns>Atomic numbers.</returns>
        public IEnumerable<int> GetDefaultDisplayElements()
        {
            return _elementColours.Values
                .Where(el => el.DefaultChecked)
                .Select(el => el.AtomicNumber);
        }

        /// <summary>
        /// Gets the maximum atomic number.
        /// </summary>
        /// <value>The maximum atomic number.</value>
        public int MaxAtomicNumber => _elementColours.Count;
    }    
}
