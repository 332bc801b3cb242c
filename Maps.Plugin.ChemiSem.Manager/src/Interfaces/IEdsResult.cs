using System.Collections.Generic;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// At the moment the EDS analysis produces only map images. Thats the reason why map images can be obtained via this result.
    /// </summary>
    public interface IEdsResult
    {
        /// <summary>
        /// Element maps. Each picture is a byte array of gray values in range [0,255]
        /// </summary>
        IList<IEdsMap> EdsMaps { get; }
    }
}
