using Welteren.Utils.Common.QSUtils;
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// Each lookup throws ArgumentException when the periodic table returns null, so callers never
    /// receive a null element.
    /// </summary>
    public static class ElementParser
    {
        /// <summary>
        /// Gets a <see cref="QSElement"/> from the periodic table from a symbol
        /// </summary>
        /// <param name="element"> The element whose symbol to search by</param>
        /// <returns>An element</returns>
        /// <exception cref="ArgumentException"></exception>
        public static QSElement GetElementFromSymbol(Element element)
        {
            // The enum value's name is used as the symbol, so enum member names must match the
            // periodic table symbols exactly.
            var foundElement = QSPeriodicTable.GetElement(element.ToString());

            if (foundElement == null)
            {
                // The parameter name reported here is "elementSymbol", not the actual parameter
                // name "element".
                throw new ArgumentException("Symbol must match or belong to the standard period table element symbols", "elementSymbol");
            }
            return foundElement;
        }

        /// <summary>
        /// Gets a <see cref="QSElement"/> from the periodic table from a name
        /// </summary>
        /// <param name="elementName"> The element name to search by</param>
        /// <returns>An element</returns>
        /// <exception cref="ArgumentException"></exception>
        public static QSElement GetElementFromName(string elementName)
        {
            // Matching depends on the name format QSPeriodicTable expects; an unknown name falls
            // through to the exception below.
            var foundElement = QSPeriodicTable.GetElementByName(elementName);

            if (foundElement == null)
            {
                throw new ArgumentException("Element name must match or belong to the standard period table element name", "elementName");
            }
            return foundElement;
        }

        /// <summary>
        /// Gets a <see cref="QSElement"/> from the periodic table from an atomic number
        /// </summary>
        /// <param name="elementAtomicNumber"> The element atomic number to search by</param>
        /// <returns>An element</returns>
        /// <exception cref="ArgumentException"></exception>
        public static QSElement GetElementFromAtomicNumber(int elementAtomicNumber)
        {
            // Atomic numbers outside the table yield null from the lookup and therefore an
            // ArgumentException.
            var foundElement = QSPeriodicTable.GetElement(elementAtomicNumber);

            if (foundElement == null)
            {
                throw new ArgumentException("Atomic number must match or belong to the standard period table element atomic numbers", "elementAtomicNumber");
            }
            return foundElement;
        }
    }
}
