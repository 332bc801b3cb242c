/*
 * Collects the maps produced by one Quantify call, and AddEdsMap appends them in the order they
 * arrive.
 */
using System.Collections.Generic;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// DTO
    /// </summary>
    public sealed class EdsResult : IEdsResult
    {
        public IList<IEdsMap> EdsMaps { get; private set; }

        public EdsResult()
        {
            // The list starts empty, so a run that yields no maps returns an empty list rather
            // than null.
            this.EdsMaps = new List<IEdsMap>();
        }

        public void AddEdsMap(IEdsMap edsMap)
        {
            this.EdsMaps.Add(edsMap);
        }
    }
}
