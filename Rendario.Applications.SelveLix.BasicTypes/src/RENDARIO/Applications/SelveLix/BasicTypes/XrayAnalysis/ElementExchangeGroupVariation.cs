/*
 * Defines an element-exchange variation: a substituted mineral variation id, the standard
 * variation it refers to, initial and final values per element, and a series name. The series name
 * appends a fresh Guid to its description, and every equality member compares that combined
 * string. As a result, each constructed name differs from every other, even when the descriptions
 * match.
 */
using System;
using System.Collections.Generic;
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public class ElementExchangeGroupSeriesName 
    {

        public string AsUniqueString { get; private set; }

      public ElementExchangeGroupSeriesName(string description)
        {
            // A description of "Fe" gives "Fe-SeriesName-" followed by a new Guid, so two names
            // built from "Fe" compare unequal.
            AsUniqueString = $"{description}-SeriesName-{Guid.NewGuid()}";
        }

        public override string ToString()
        {
            return $"ElementExchangeGroupSeriesName {AsUniqueString}";
        }

        #region Equality operators

        public static bool operator ==(ElementExchangeGroupSeriesName left, ElementExchangeGroupSeriesName right)
        {
            // object.Equals handles nulls and identical references itself, then calls the
            // overridden Equals(object).
            return object.Equals(left, right);
        }

        public static bool operator !=(ElementExchangeGroupSeriesName left, ElementExchangeGroupSeriesName right)
        {
             return !object.Equals(left, right);
        }
        #endregion

        #region Equality

        private static bool EqualsInternal(ElementExchangeGroupSeriesName left,
            ElementExchangeGroupSeriesName right)
        {
            return left.AsUniqueString == right.AsUniqueString;
        }

        public virtual bool Equals(ElementExchangeGroupSeriesName right)
        {
            if (((object)right) == null)
            {
                return false;
            }

            // Optimization for a common success case.
            if ((object)this == right)
                return true;

            return EqualsInternal(this, right);
        }

        public override bool Equals(object right)
        {
            if (right == null)
                return false;

            // Optimization for a common success case.
            if ((object)this == right)
                return true;

            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance through this overload. The typed Equals overload does not make this check.
            if (this.GetType() != right.GetType())
                return false;

            return EqualsInternal(this, (ElementExchangeGroupSeriesName)right);
        }

        public override int GetHashCode()
        {
            // The hash is derived only from AsUniqueString, so names that compare equal hash
            // alike.
            return AsUniqueString.GetHashCode()*397 ^ AsUniqueString.GetHashCode();
        }
        #endregion
    }
    

    public struct ElementValue
    {
        public double InitialValue { get; set; }
        public double FinalValue { get; set; }
    }

    public class ElementExchangeGroupVariation
    {
        public MineralVariationIdWithSubstitution VariationId { get; private set; }
        public MineralVariationIdStandard ReferenceMineralVariationId { get; private set; }

        public Dictionary<ElementSymbol, ElementValue> AssayChanges { get; private set; }
        public ElementExchangeGroupSeriesName SeriesName { get; private set; }

        public ElementExchangeGroupVariation(MineralVariationIdWithSubstitution variationId, MineralVariationIdStandard referenceMineralVariationId,
            Dictionary<ElementSymbol, ElementValue> assayChanges, ElementExchangeGroupSeriesName seriesName)
        {
            VariationId = variationId;
            ReferenceMineralVariationId = referenceMineralVariationId;
            // Stores the caller's dictionary itself, so changes the caller makes to it later show
            // through AssayChanges.
            AssayChanges = assayChanges;
            SeriesName = seriesName;
        }
        public override string ToString()
        {
            return $"Element Exchange {VariationId}";
        }
    }
}
