/*
 * Returns the element reference spectra whose configuration is identical to the given one, keyed
 * by atomic number; with no caching or duplicate skipping, two matches for one atomic number make
 * ToDictionary throw.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database
{
    public static class IMeltetraDbContextExtensions
    {
        public static Dictionary<int, ElementReferenceSpectrum> GetElementsForConfiguration(this IMeltetraDbContext context, ISemConfiguration semConfiguration)
        {
            return context.ElementReferenceSpectra.ToList().Where(ers =>
                semConfiguration.IsIdenticalTo(ers.SystemConfig)).ToDictionary(ers => ers.AtomicNumber, ers => ers);
        }
    }
}
