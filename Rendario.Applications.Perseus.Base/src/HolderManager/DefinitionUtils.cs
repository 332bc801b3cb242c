/*
 * Reads single elements of a holder definition XML node and turns them into a Version, a name, a
 * Guid or a Position. Each method applies the same rule: missing data throws FormatException when
 * required and otherwise yields a fallback (null, Guid.Empty or the default position). A null node
 * counts as missing everywhere.
 */
using System;
using System.Globalization;
using System.Xml;
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.HolderManager
{
    /// <summary>
    /// Reads the common parts of a holder definition file: version, name, guid and positions
    /// (X, Y and Z in micrometres, R in degrees).
    /// </summary>
    public static class DefinitionUtils
    {
        public static Version ReadVersion(XmlNode node, string elementName, string missingMessage, string incorrectMessage, bool required)
        {
            // A null node or a missing element gives null text, which takes the missing branch.
            var text = node?.SelectSingleNode(elementName)?.InnerText.Trim();
            if (string.IsNullOrEmpty(text))
            {
                if (required)
                    throw new FormatException(missingMessage);
                return null;
            }
            // Version.TryParse needs at least major and minor, so "1" is reported with the
            // incorrect message while "1.2" parses.
            if (!Version.TryParse(text, out var version))
                throw new FormatException(incorrectMessage);
            return version;
        }

        public static string ReadName(XmlNode node, bool required)
        {
            // When the name is not required, an empty or absent name is returned as it is, empty
            // or null.
            var name = node?.SelectSingleNode("Name")?.InnerText.Trim();
            if (string.IsNullOrEmpty(name) && required)
                throw new FormatException("Name missing.");
            return name;
        }

        public static Guid ReadGuid(XmlNode node, bool required)
        {
            var text = node?.SelectSingleNode("Guid")?.InnerText.Trim();
            // Missing, empty and malformed text all fail TryParse alike, so one message covers
            // every case.
            if (Guid.TryParse(text, out var guid))
                return guid;
            if (required)
                throw new FormatException("Guid missing or incorrect.");
            return Guid.Empty;
        }

        /// <summary>
        /// The position in the node; axes it does not hold are taken from the default position. With
        /// no node the default position is returned, or null when there is none.
        /// </summary>
        public static Position? ReadPosition(XmlNode node, string errorMessage, bool required, Position? defaultPosition = null)
        {
            if (node == null)
            {
                if (required)
                    throw new FormatException(errorMessage);
                return defaultPosition;
            }
            // The cast picks the Length? constructor, since a bare null would fit the double? one
            // as well; the resulting fallback has every axis unset.
            var position = defaultPosition ?? new Position((Length?)null, null);
            try
            {
                double? Value(string name)
                {
                    var text = node.SelectSingleNode(name)?.InnerText.Trim();
                    return string.IsNullOrEmpty(text) ? (double?)null : double.Parse(text, CultureInfo.InvariantCulture);
                }
                var x = Value("X");
                var y = Value("Y");
                var z = Value("Z");
                var r = Value("R");
                // Each axis found in the node replaces the fallback's axis. With a default of Y =
                // 5 µm and a node holding only <X>100</X>, the result has X = 100 µm and Y = 5 µm.
                // AT and BT are never read from the node and always come from the fallback.
                return new Position(
                    x.HasValue ? Length.FromMicrometers(x.Value) : position.X,
                    y.HasValue ? Length.FromMicrometers(y.Value) : position.Y,
                    z.HasValue ? Length.FromMicrometers(z.Value) : position.Z,
                    r.HasValue ? Angle.FromDegrees(r.Value) : position.R,
                    position.AT,
                    position.BT);
            }
            catch (FormatException e)
            {
                // A malformed number makes double.Parse throw FormatException, which is rethrown
                // with the caller's message and the parse error as its inner exception.
                throw new FormatException(errorMessage, e);
            }
        }
    }
}
