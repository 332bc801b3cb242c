/*
 * Wraps a resolved element symbol string and gives it value equality. The factory methods take
 * symbol text from a mineral component or an elemental variation. They look it up in the periodic
 * table first as a symbol and then as a name, and store the element's own Symbol. Null text yields
 * null, and text that neither lookup finds throws InvalidSymbolException with the text and the
 * source object attached. Equality and hashing use only AsString, so a symbol and a name that
 * resolve to the same element produce equal instances.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class ElementSymbol
    {
        public string AsString { get; private set; }

        public static ElementSymbol Create(MineralComponent component)
        {
            return Create(component.ElementSymbol, component);
        }

        public static ElementSymbol Create(ElementalVariation variation)
        {
            return Create(variation.ElementSymbol, variation);
        }
        private ElementSymbol(string symbol)
        {
            AsString = symbol;
        }

        /// <summary>
        /// Copies element.Symbol directly with no lookup or validation, unlike the Create path.
        /// </summary>
        public ElementSymbol(QSElement element)
        {
            AsString = element.Symbol;
        }
        public override string ToString()
        {
            return string.Format("ElementSymbolName {0}", AsString);
        }

        /// <summary>
        /// The sourceObject is used only in the exception, so a failure can be traced back to the
        /// component or variation that supplied the text.
        /// </summary>
        private static ElementSymbol Create(string elementSymbolOrName, object sourceObject)
        {
            if (elementSymbolOrName == null)
            {
                return null;
            }
            // The symbol lookup runs first, and the name lookup runs only when it returns null;
            // the first element found wins.
            var element = QSPeriodicTable.GetElement(elementSymbolOrName) ?? QSPeriodicTable.GetElementByName(elementSymbolOrName);
            if (element == null)
            {
                throw new InvalidSymbolException(elementSymbolOrName, sourceObject);
            }
            return new ElementSymbol(element.Symbol);
        }

        public class InvalidSymbolException : Exception
        {
            public string ElementSymbolOrName { get; private set; }
            public object SourceObject { get; private set; }

            public InvalidSymbolException(string elementSymbolOrName, object sourceObject) : base(string.Format("Invalid Element Symbol (or name) : {0} from source: {1}", elementSymbolOrName, sourceObject))
            {
                ElementSymbolOrName = elementSymbolOrName;
                SourceObject = sourceObject;
            }
        }

        /// <summary>
        /// The static object.Equals returns true when both sides are null and false when only one
        /// is, so neither operator throws on null operands.
        /// </summary>
        public static bool operator ==(ElementSymbol left, ElementSymbol right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ElementSymbol left, ElementSymbol right)
        {
            return !Equals(left, right);
        }

        private static bool EqualsInternal(ElementSymbol left, ElementSymbol right)
        {
            return left.AsString == right.AsString;
        }

        public bool Equals(ElementSymbol right)
        {
            return ReferenceEquals(right, null) == false && (ReferenceEquals(this, right) || EqualsInternal(this, right));
        }

        public override bool Equals(object right)
        {
            // An exact runtime type match is required, so a subclass instance with the same
            // AsString is not equal to a base instance.
            return ReferenceEquals(right, null) == false &&
                   (ReferenceEquals(this, right) || GetType() == right.GetType() && EqualsInternal(this, (ElementSymbol)right));
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Both factors come from the same string hash; unchecked lets the multiplication
                // by 397 wrap on overflow instead of throwing.
                return (AsString.GetHashCode()*397) ^ AsString.GetHashCode();
            }
        }
    }

    public static class ElementSymbolNameExtensions
    {
        public static ElementSymbol SymbolTypeSafe(this QSElement element)
        {
            return new ElementSymbol(element);
        }
    }
}
