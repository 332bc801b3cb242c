/*
 * A fractionation type made of a mutable list of dose fractions, plus a Clone method.
 */
using System.Collections.Generic;
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IVaridistantFractionation : IFractionationType
    {
        List<IDoseFractionDefinition> DoseFractions { get; }
        IVaridistantFractionation Clone();
    }
}
