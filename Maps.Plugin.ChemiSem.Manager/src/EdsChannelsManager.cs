/*
 * Keeps a multi-channel layer's EDS map channels in line with the analysis parameters. Each map
 * type is a channel group tagged with "MapType" metadata, and each element channel points to its
 * group by Guid and stores its atomic number under "Element" metadata. Every lookup finds groups
 * and channels again through these tags, so the manager keeps no per-layer state of its own.
 * PrepareTileLayerChannelsIfNeeded removes channels and groups that are no longer wanted, adds the
 * missing ones, renumbers display order and leaves at most one map group visible. An event handler
 * hides the other map groups whenever the user makes one visible.
 */
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// All layer-specific state lives in the layer's channel groups and channel metadata, so one
    /// instance can serve any number of layers.
    /// </summary>
    public sealed class EdsChannelsManager : IEdsChannelsManager
    {
        private readonly IElementColorProvider elementColorProvider;
        private readonly ILayersManagerService layersManagerService;
        /// <summary>
        /// Priority used only when settling visibility: Phase wins over Quant, which wins over
        /// Count. This is the reverse of the Count, Quant, Phase order used when adding channels
        /// and numbering display order.
        /// </summary>
        private static readonly List<EdsMapType> prioritySortedMapTypes = new List<EdsMapType> { EdsMapType.Phase, EdsMapType.Quant, EdsMapType.Count };
        private readonly IMixedLoggingService loggingService;

        /// <summary>
        /// A group's value under this key is the enum name, for example "Quant";
        /// GetMapTypeChannelGroup matches on exactly that string.
        /// </summary>
        private const string mapTypeMetadataKey = "MapType";
        /// <summary>
        /// A channel's value under this key is its atomic number as a decimal string, for example
        /// "26"; lookups compare against the same format.
        /// </summary>
        private const string elementMetadataKey = "Element";

        public EdsChannelsManager(IElementColorProvider elementColorProvider, ILayersManagerService layersManagerService, 
                                    IMixedLoggingService loggingService)
        {
            this.elementColorProvider = elementColorProvider;
            this.layersManagerService = layersManagerService;
            this.loggingService = loggingService;
            // The handler receives group property changes for every layer the service reports, not
            // only layers prepared by this class.
            layersManagerService.ChannelGroupPropertyChanged += this.LayersManagerService_ChannelGroupPropertyChanged;
        }

        private void LayersManagerService_ChannelGroupPropertyChanged(object sender, ChannelGroupChangeEventArgs e)
        {
            // Events that carry no layer give no way to find sibling groups, so they are ignored.
            if (e.Layer is null)
                return;

            // Only a group becoming visible matters. Hiding a group changes nothing. If the hiding
            // below raises this event again, the IsVisible check turns those events into no-ops.
            if (e.PropertyName == nameof(IChannelGroup.IsVisible) && e.ChannelGroup.IsVisible)
            {
                var mapChannelGroups = GetMapChannelGroups(e.Layer);
                foreach (var mcg in mapChannelGroups)
                {
                    // The comparison is by reference. If the newly visible group is not a map-type
                    // group, every map-type group on the layer gets hidden.
                    if (mcg.Value != e.ChannelGroup)
                    {
                        mcg.Value.IsVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the currently defined channel group associated with the given EDS map type
        /// </summary>
        public IChannelGroup GetChannelGroup(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType)
        {
            // The lookup uses only the map-type metadata. It returns null when the layer has no
            // group tagged with that map type.
            return GetMapTypeChannelGroup(layer, edsMapType);
        }

        /// <summary>
        /// Removes the channel group for the specified EDS map type. All channels of this group must have been previously deleted
        /// </summary>
        public void RemoveChannelGroup(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType)
        {
            // A missing group is not an error, so calling this for a map type that was never
            // created does nothing.
            var group = GetMapTypeChannelGroup(layer, edsMapType);
            if (group != null)
            {
                layer.RemoveChannelGroup(group);
            }
        }

        /// <summary>
        /// Retrieves the currently defined channel mapping for the given EDS map type.
        /// The resulting dictionnary maps from element atomic number to its corresponding channel within the tile layer. The dictionnary may be empty but will never be null.
        /// </summary>
        public Dictionary<int, IChannelDefinition> GetElementChannelsForMap(IMultiChannelVisibleLayer layer, EdsMapType edsMapType)
        {
            var channelGroup = GetMapTypeChannelGroup(layer, edsMapType);
            return GetElementChannelsForGroup(layer, channelGroup);
        }

        public IChannelDefinition GetElementChannel(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, Element element, EdsMapType edsMapType)
        {
            var mapTypeGroup = GetMapTypeChannelGroup(layer, edsMapType);
            // A channel matches when it belongs to the map type's group and its element metadata
            // equals the atomic number as a string. The first match is returned, or null when
            // there is none.
            return layer.ChannelDefinitions.FirstOrDefault(c => c.GroupGuid == mapTypeGroup?.Guid && 
                                                                c.Metadata?.Any(kv => kv.Key == elementMetadataKey && kv.Value == $"{(int)element}") == true);
        }

        public int GetElementChannelIndex(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, int atomicNumber, EdsMapType mapType)
        {
            var channel = GetElementChannel(layer, edsAnalysisParameters, (Element)atomicNumber, mapType);
            // The index is the channel's position in the layer's whole channel list, not its
            // position within the map group.
            return layer.ChannelDefinitions.IndexOf(channel);
        }

        public void PrepareTileLayerChannelsIfNeeded(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters)
        {
            // All removals run before any additions. Stale channels and groups are gone before
            // AddNewElementChannels reads the existing channel colors and before display order is
            // renumbered.
            if (edsAnalysisParameters.ProcessCountMap)
            {
                RemoveUnneededElementChannels(layer, edsAnalysisParameters, EdsMapType.Count);
            } else
            {
                RemoveAllElementChannels(layer, EdsMapType.Count);
                // The group is removed only after its channels have been deleted, which is what
                // RemoveChannelGroup requires.
                RemoveChannelGroup(layer, edsAnalysisParameters, EdsMapType.Count);
            }

            if (edsAnalysisParameters.ProcessQuantMap)
            {
                RemoveUnneededElementChannels(layer, edsAnalysisParameters, EdsMapType.Quant);
            } else
            {
                RemoveAllElementChannels(layer, EdsMapType.Quant);
                RemoveChannelGroup(layer, edsAnalysisParameters, EdsMapType.Quant);               
            }

            if (edsAnalysisParameters.ProcessPhaseMap)
            {
                RemoveUnneededElementChannels(layer, edsAnalysisParameters, EdsMapType.Phase);
            } else
            {
                RemoveAllElementChannels(layer, EdsMapType.Phase);
                RemoveChannelGroup(layer, edsAnalysisParameters, EdsMapType.Phase);
            }

            // AddNewElementChannels creates the group if it is missing, so a map type that was
            // just switched on gets its group and channels here.
            if (edsAnalysisParameters.ProcessCountMap)
            {
                AddNewElementChannels(layer, edsAnalysisParameters, EdsMapType.Count);
            }

            if (edsAnalysisParameters.ProcessQuantMap)
            {
                AddNewElementChannels(layer, edsAnalysisParameters, EdsMapType.Quant);
            }

            if (edsAnalysisParameters.ProcessPhaseMap)
            {
                AddNewElementChannels(layer, edsAnalysisParameters, EdsMapType.Phase);
            }

            // One running counter is shared across the groups, so the numbers never overlap. For
            // example, with three elements in both Count and Quant, the Count channels get 1 to 3
            // and the Quant channels get 4 to 6.
            var channelOrdering = 0;
            if (edsAnalysisParameters.ProcessCountMap)
            {
                UpdateElementChannelsOrdering(layer, EdsMapType.Count, ref channelOrdering);
            }

            if (edsAnalysisParameters.ProcessQuantMap)
            {
                UpdateElementChannelsOrdering(layer, EdsMapType.Quant, ref channelOrdering);
            }

            if (edsAnalysisParameters.ProcessPhaseMap)
            {
                UpdateElementChannelsOrdering(layer, EdsMapType.Phase, ref channelOrdering);
            }

            var mapChannelGroups = GetMapChannelGroups(layer);
            bool oneMapAlreadyVisible = false;
            // Visible groups are checked in priority order and every one after the first is
            // hidden. If Count and Phase are both visible, Phase is checked first and kept, and
            // Count is hidden. If none is visible, none is made visible.
            foreach (EdsMapType mapType in prioritySortedMapTypes)
            {
                if (mapChannelGroups.ContainsKey(mapType) && mapChannelGroups[mapType].IsVisible)
                {
                    // only the first visible map should be kept visible. priorities are defined at the beginning of this class
                    if (oneMapAlreadyVisible)
                    {
                        mapChannelGroups[mapType].IsVisible = false;
                    }
                    else
                    {
                        oneMapAlreadyVisible = true;
                    }
                }
            }
        }

        // remove all channel groups and channels associated with the EDS Map types
        public void ResetChannels(IMultiChannelVisibleLayer layer)
        {
            // Channels are cleared for every enum value first. Then every group with any MapType
            // metadata is removed, whatever its value. ToList takes a snapshot first, because
            // RemoveChannelGroup changes the collection being walked.
            Enum.GetValues(typeof(EdsMapType)).Cast<EdsMapType>().ToList().ForEach(mt => RemoveAllElementChannels(layer, mt));
            foreach (var mapTypeGroup in layer.ChannelGroups.Where(c => c.MetaData?.Any(kv => kv.Key == mapTypeMetadataKey) == true).ToList())
            {
                layer.RemoveChannelGroup(mapTypeGroup);
            }
        }

        /// <summary>
        /// Re-colors all channels (per element) of an EDS tile layer
        /// </summary>
        /// <param name="tileLayer">the tile layer to re-color</param>
        /// <param name="edsAnalysisParameters">the EDS analysis parameters</param>
        public void RecolorChannels(IMultiChannelVisibleLayer tileLayer, IEdsAnalysisParameters edsAnalysisParameters)
        {
            loggingService.LogTrace(GetType(), "Recoloring channels");

            // Colors are worked out once, and the same color goes to an element's channel in every
            // map type. ApplyChanges runs on each channel after its color is set.
            var elementColors = GetElementColors(edsAnalysisParameters, tileLayer);
            foreach (var atomicNumberAndColor in elementColors)
            {
                foreach (var mapType in (EdsMapType[])Enum.GetValues(typeof(EdsMapType)))
                {
                    var channel = GetElementChannel(tileLayer, edsAnalysisParameters, (Element)atomicNumberAndColor.Key, mapType);
                    if (channel != null)
                    {
                        channel.IntensityColor = atomicNumberAndColor.Value;
                        channel.ApplyChanges();
                    }
                }
            }
        }

        #region Channel specific methods

        /// <summary>
        /// Retrieves a channel group associated with an EDS map type, stored in the overlay layer, or null if it is not defined
        /// </summary>
        private IChannelGroup GetMapTypeChannelGroup(IMultiChannelVisibleLayer layer, EdsMapType edsMapType)
        {
            // When several groups carry the same map-type value, only the first one is ever found.
            return layer.ChannelGroups.FirstOrDefault(c =>
                            c.MetaData?.Any(kv => kv.Key == mapTypeMetadataKey && kv.Value == edsMapType.ToString()) == true);
        }

        /// <summary>
        /// Gets all defined channel mappings per EDS map type defined in the given overlay layer
        /// </summary>
        private Dictionary<EdsMapType, IChannelGroup> GetMapChannelGroups(IMultiChannelVisibleLayer layer)
        {
            // Only map types whose group exists on the layer appear as keys, so callers check with
            // ContainsKey before indexing.
            var result = new Dictionary<EdsMapType, IChannelGroup>();
            foreach (EdsMapType t in Enum.GetValues(typeof(EdsMapType)))
            {
                var mapChannelGroup = GetMapTypeChannelGroup(layer, t);
                if (mapChannelGroup != null)
                {
                    result.Add(t, mapChannelGroup);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets all defined channel mappings (per element) in the given overlay layer, for a given channel group. Caller is responsible for making sure that the group is a map channel group.
        /// The resulting dictionnary maps from element atomic number to its corresponding channel within the tile layer.
        /// </summary>
        private Dictionary<int, IChannelDefinition> GetElementChannelsForGroup(IMultiChannelVisibleLayer layer, IChannelGroup channelGroup)
        {
            // do not look at the channel definitions directly but only the ones assigned to the channel group
            var mapChannels = layer.ChannelDefinitions.Where(cd => cd.GroupGuid == channelGroup?.Guid && 
                                                                    cd.Metadata?.Any(kv => kv.Key == elementMetadataKey) == true);
            var elementToChannelMapping = new Dictionary<int, IChannelDefinition>();
            foreach (var mapChannel in mapChannels)
            {
                // The element value must parse as an integer, or int.Parse throws. Two channels in
                // one group with the same atomic number make Add throw.
                var atomicNumber = int.Parse(
                            mapChannel.Metadata.First(m => m.Key == elementMetadataKey).Value);
                elementToChannelMapping.Add(atomicNumber, mapChannel);
            }
            return elementToChannelMapping;
        }

        /// <summary>
        /// This returns true only when the group's presence matches mapShouldBePresent and, if the
        /// group exists, its element set equals the parameters' Elements exactly. For example, a
        /// group holding 26 and 14 checked against Elements {26} returns false. An absent group
        /// that should be absent returns true.
        /// </summary>
        private bool CheckElementChannels(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType, bool mapShouldBePresent)
        {
            var channelGroup = GetMapTypeChannelGroup(layer, edsMapType);
            bool mapChannelGroupIsPresent = channelGroup != null;
            if (mapShouldBePresent != mapChannelGroupIsPresent)
                return false;
            if (channelGroup != null)
            {
                var existingElementChannels = GetElementChannelsForGroup(layer, channelGroup);
                foreach (var ec in existingElementChannels)
                {
                    if (!edsAnalysisParameters.Elements.Contains(ec.Key))
                    {
                        return false;
                    }
                }
                foreach (var ec in edsAnalysisParameters.Elements)
                {
                    if (!existingElementChannels.ContainsKey(ec))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void AddNewElementChannels(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType)
        {
            // The group is created on first use. Elements that already have a channel in the group
            // are skipped, so repeated calls add only the channels that are missing.
            var channelGroup = GetMapTypeChannelGroup(layer, edsMapType) ?? CreateAndAddMapTypeChannelGroup(layer, edsMapType);
            var existingElementChannelDefinitions = GetElementChannelsForGroup(layer, channelGroup);
            // Colors are worked out before the loop, so channels created in this pass are not
            // counted as already assigned.
            var elementColors = GetElementColors(edsAnalysisParameters, layer);

            foreach (var element in edsAnalysisParameters.Elements)
            {
                // The variable holds the Element enum value, not an int. Its ToString supplies the
                // channel display name and the log text.
                var atomicNumber = (Element)element;
                existingElementChannelDefinitions.TryGetValue(element, out IChannelDefinition existingChannel);
                if (existingChannel is null)
                {
                    // This indexer throws if the provider's result has no entry for an element, so
                    // the provider must return a color for every listed element.
                    var color = elementColors[element];
                    loggingService.LogTrace(GetType(), $"Creating channel for element {atomicNumber} in {edsMapType} map");
                    CreateAndAddElementChannel(layer, atomicNumber, channelGroup.Guid, color);
                }
            }
        }


        private IDictionary<int, Color> GetElementColors(IEdsAnalysisParameters edsAnalysisParameters, IMultiChannelVisibleLayer layer)
        {
            var assignedElementColors = new Dictionary<int, Color>();
            // Map types are visited in enum order. An element already seen in an earlier group
            // keeps that color, so the first group's color wins when the same element is colored
            // differently across maps. Channels for elements no longer listed are collected as
            // well.
            foreach (var mapType in (EdsMapType[])Enum.GetValues(typeof(EdsMapType)))
            {
                // find out when channel groups already exist, and what color was already assigned for each element
                // that way we can take out the work from element color provider to prepare the input data. Which makes it much simpler. Also we only need to consider the color for element
                // as input and not the kind of channel that we're creating
                var channelGroup = GetMapTypeChannelGroup(layer, mapType);
                if (channelGroup is object)
                {
                    var mapChannels = GetElementChannelsForGroup(layer, channelGroup);
                    if (mapChannels is object)
                    {
                        // New entries are only those keys not yet present, so the concatenation
                        // never holds duplicate keys and the final ToDictionary cannot throw.
                        assignedElementColors =
                                (from x in assignedElementColors.Concat(
                                                mapChannels.Where(mc => !assignedElementColors.ContainsKey(mc.Key)).ToDictionary(mc => mc.Key, mc => mc.Value.IntensityColor))
                                 select new { x.Key, x.Value }).ToDictionary(x => x.Key, x => x.Value);
                    }
                }
            }

            // The provider receives the colors already in use on the layer and returns the map
            // that callers index by atomic number.
            return elementColorProvider.GetElementColors(edsAnalysisParameters, assignedElementColors);
        }

        /// <summary>
        /// This removes only the channels whose atomic number is missing from Elements. It leaves
        /// the group itself in place even if the group ends up empty.
        /// </summary>
        private void RemoveUnneededElementChannels(IMultiChannelVisibleLayer layer, IEdsAnalysisParameters edsAnalysisParameters, EdsMapType edsMapType)
        {
            var channelGroup = GetMapTypeChannelGroup(layer, edsMapType);
            if (channelGroup == null)
            {
                return;
            }
            var existingChannelDefinitions = GetElementChannelsForGroup(layer, channelGroup);

            var channelDefinitionsToRemove = new List<Guid>();
            foreach (var cd in existingChannelDefinitions)
            {
                if (!edsAnalysisParameters.Elements.Contains(cd.Key))
                {
                    loggingService.LogTrace(GetType(), $"Will remove channel for element {cd.Key} from {edsMapType} map");
                    channelDefinitionsToRemove.Add(cd.Value.Guid);
                }
            }
            // Deletion goes through the layers manager service by layer Guid. The call is made
            // even when the list is empty.
            layersManagerService.DeleteChannels(layer.Guid, channelDefinitionsToRemove);
        }

        private void RemoveAllElementChannels(IMultiChannelVisibleLayer layer, EdsMapType edsMapType)
        {
            var channelGroup = GetMapTypeChannelGroup(layer, edsMapType);
            if (channelGroup == null)
            {
                return;
            }
            var existingChannelDefinitions = GetElementChannelsForGroup(layer, channelGroup);

            var channelDefinitionsToRemove = new List<Guid>();
            foreach (var cd in existingChannelDefinitions)
            {
                loggingService.LogTrace(GetType(), $"Will remove channel for element {cd.Key} from {edsMapType} map");
                channelDefinitionsToRemove.Add(cd.Value.Guid);
            }
            layersManagerService.DeleteChannels(layer.Guid, channelDefinitionsToRemove);
        }

        /// <summary>
        /// The counter is passed by ref so the next map type continues numbering where this one
        /// stopped.
        /// </summary>
        private void UpdateElementChannelsOrdering(IMultiChannelVisibleLayer layer, EdsMapType edsMapType, ref int lastUsedOrder)
        {
            var channelGroup = GetMapTypeChannelGroup(layer, edsMapType);
            if (channelGroup == null)
            {
                return;
            }
            var existingChannelDefinitions = GetElementChannelsForGroup(layer, channelGroup);

            foreach (var cd in existingChannelDefinitions)
            {
                // Pre-increment means the first channel gets 1 when the caller starts the counter
                // at 0.
                cd.Value.DisplayOrder = ++lastUsedOrder;
            }
        }

        private IChannelGroup CreateAndAddMapTypeChannelGroup(IMultiChannelVisibleLayer tileLayer, EdsMapType edsMapType)
        {
            var channelGroup = tileLayer.CreateChannelGroup();
            // The display name is only a label, for example "Quant Map". The metadata written next
            // is what lookups use to find the group again.
            channelGroup.DisplayName = $"{edsMapType} Map";
            channelGroup.MetaData[mapTypeMetadataKey] = edsMapType.ToString();
            tileLayer.AddChannelGroup(channelGroup);
            return channelGroup;
        }

        private IChannelDefinition CreateAndAddElementChannel(IMultiChannelVisibleLayer layer, Element element, Guid channelGroupGuid, Color elementColor)
        {
            // Layers that are not tile layers fall back to Gray8 and so get the 8-bit range.
            PixelFormat pixelFormat = PixelFormats.Gray8;
            if (layer is ITileLayer tileLayer)
            {
                pixelFormat = tileLayer.PixelFormat;
            }

            ushort minValue;
            ushort maxValue;
            // Only exactly 16 bits per pixel gets the 0 to 65535 range. Every other depth gets 0
            // to 255.
            if (pixelFormat.BitsPerPixel == 16)
            {
                minValue = 0;
                maxValue = 65535;
            }
            else
            {
                minValue = 0;
                maxValue = 255;
            }

            var channel = layer.CreateChannel(minValue, maxValue);
            channel.GroupGuid = channelGroupGuid;
            channel.DisplayName = element.ToString();
            // Zero is a placeholder. PrepareTileLayerChannelsIfNeeded renumbers the channel in
            // UpdateElementChannelsOrdering after all channels have been added.
            channel.DisplayOrder = 0;
            channel.IntensityColor = elementColor;
            channel.IsAdditive = true;
            channel.DisplayNameLocked = true;
            // This writes the same integer string that GetElementChannel and
            // GetElementChannelsForGroup read back.
            channel.SetMetadata(elementMetadataKey, $"{(int)element}");
            channel.CanBeStitched = false;
            
            layer.AddChannel(channel);
            
            return channel;
        }

        #endregion
    }
}
