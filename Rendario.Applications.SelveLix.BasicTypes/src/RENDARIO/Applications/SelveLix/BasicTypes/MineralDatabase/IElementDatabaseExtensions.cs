using System.Drawing;
using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// Extension methods for an IElementDatabase
    /// </summary>
    public static class IElementDatabaseExtensions
    {
        /// <summary>
        /// Gets the element colour
        /// </summary>
        /// <param name="elementDatabase">The element database.</param>
        /// <param name="symbol">The elemental symbol eg Zn, Ti etc</param>
        /// <returns>System.Drawing.Color.</returns>
        public static Color GetElementColour(this IElementDatabase elementDatabase, string symbol)
        {
            // The symbol is turned into an atomic number so the colour lookup goes through the
            // single numeric overload.
            QSElement element = QSPeriodicTable.GetElement(symbol);

            // The symbol is passed as the parameter name of the exception, so the unrecognised
            // value shows up in the message.
            if(element == null)
                throw new System.ArgumentOutOfRangeException(symbol, $"The symbol {symbol} is not a valid atomic symbol");

            return elementDatabase.GetElementColour(element.AtomicNumber);
        }

    }
}
