using PhenomWorld.Net.Edx;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Common EDS map interface.
    /// </summary>
    public interface IEdsMap
    {
        /// <summary>
        /// Gets the <see cref="PhenomWorld.Net.Edx.EdsMapData"/> Phenom object.
        /// </summary>
        /// <returns> The object. </returns>
        EdsMapData GetPhenomMapObject();
    }
}
