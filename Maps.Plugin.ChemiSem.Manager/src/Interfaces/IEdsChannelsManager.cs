/*
 * Manages the EDS channels of a multi-channel layer. It gets or removes channel groups per map
 * type, looks up element channels and their indices, and prepares channels before use. It can also
 * reset the channels and recolor them from the analysis parameters.
 */
using System.Collections.Generic;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsChannelsManager
    {
        IChannelGroup GetChannelGroup(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType);
        void RemoveChannelGroup(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType);
        Dictionary<int, IChannelDefinition> GetElementChannelsForMap(IMultiChannelVisibleLayer layer, EdsMapType edsMapType);
        IChannelDefinition GetElementChannel(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, Element element, EdsMapType edsMapType);
        /// <summary>
        /// Returns an int index for the channel that matches the given atomic number and map type.
        /// </summary>
        int GetElementChannelIndex(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, int atomicNumber, EdsMapType mapType);
        void PrepareTileLayerChannelsIfNeeded(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters);
        void ResetChannels(IMultiChannelVisibleLayer layer);
        void RecolorChannels(IMultiChannelVisibleLayer tileLayer, IEdsAnalysisParameters edsAnalysisParameters);
    }
}
