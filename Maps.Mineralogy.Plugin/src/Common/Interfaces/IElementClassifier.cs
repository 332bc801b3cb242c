/*
 * Declares classification of one measured point into a read-only list of quantified elements.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IElementClassifier
    {
        IReadOnlyList<IQuantifiedElementWrapper> Classify(IMeasuredPointWrapper measuredPointWraper);
    }
}
