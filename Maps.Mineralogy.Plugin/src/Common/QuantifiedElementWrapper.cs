/*
 * Exposes a QuantifiedElement through IQuantifiedElementWrapper, passing it unchanged through a
 * read-only property fixed at construction.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class QuantifiedElementWrapper : IQuantifiedElementWrapper
    {
        public QuantifiedElement QuantifiedElement { get; }

        public QuantifiedElementWrapper(QuantifiedElement quantifiedElement)
        {
            this.QuantifiedElement = quantifiedElement;
        }
    }
}
