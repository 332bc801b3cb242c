/*
 * Holds the EDS map data passed to the constructor and hands back that same reference from
 * GetPhenomMapObject.
 */
using PhenomWorld.Net.Edx;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    public class EdsMap : IEdsMap
    {
        private EdsMapData phenomMap;

        public EdsMap(EdsMapData phenomMap)
        {
            this.phenomMap = phenomMap;
        }

        public EdsMapData GetPhenomMapObject()
        {
            return phenomMap;
        }
    }
}
