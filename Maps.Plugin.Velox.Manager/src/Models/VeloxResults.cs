/*
 * Holds the outcome of a Velox acquisition: channel IDs with their metadata, image results per
 * channel, and channel groups keyed by quantification mode string. Each added image result is
 * first rescaled into a single-channel 16-bit TIFF beside the source file, its ImagePath is
 * switched to that copy, and ImageResultAvailable is raised. GetLatestResult then drains the IDs
 * added since its last call. The class is persisted with data contract serialization, and
 * OnDeserialized restores the collections that deserialization leaves null.
 */
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.Interfaces;
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace Maps.Plugin.Velox.Manager.Models
{
    /// <summary>
    /// Represents the results of a Velox acquisition. Can contain multiple channels and
    /// multiple image results.
    /// </summary>
    [KnownType(typeof(ImageResult))]
    [KnownType(typeof(ChannelMetadata))]
    [KnownType(typeof(ResultFile))]
    [Serializable]
    [DataContract(IsReference = true)]
    public class VeloxResults : IResults
    {
        /// <summary>
        /// Builds a new VeloxConfiguration on every access, so each scaling or compression lookup
        /// reads it afresh.
        /// </summary>
        private IVeloxConfiguration Configuration => new VeloxConfiguration();

        /// <summary>
        /// Channel IDs in the order they were added. AddChannel keeps this list in step with
        /// ChannelMetadataByChannelId.
        /// </summary>
        [DataMember]
        private List<Guid> channelList = new List<Guid>();

        public IEnumerable<Guid> ChannelList => channelList;

        /// <summary>
        /// The channel list has been changed
        /// </summary>
        public event EventHandler ChannelListChanged;

        [DataMember]
        public Dictionary<Guid, IEnumerable<IImageResult>> ImageResultsByChannelId { get; private set; } = new Dictionary<Guid, IEnumerable<IImageResult>>();

        [DataMember]
        public Dictionary<Guid, IChannelMetadata> ChannelMetadataByChannelId { get; private set; } = new Dictionary<Guid, IChannelMetadata>();

        /// <summary>
        /// Not a DataMember, so it is not persisted; OnDeserialized recreates it empty.
        /// </summary>
        public List<IResultFile> ExtraFiles { get; private set; } = new List<IResultFile>();
        /// <summary>
        /// AddImageResults queues converted results here and GetLatestResult drains them. It is not
        /// persisted.
        /// </summary>
        private List<IImageResult> latestImageResults = new List<IImageResult>();

        /// <summary>
        /// Searches every channel's list in dictionary order and returns the first result with the
        /// ID, or null if none matches.
        /// </summary>
        public IImageResult GetImageResult(Guid imageResultId)
        {
            foreach (var imgResultList in ImageResultsByChannelId.Values)
            {
                IImageResult result = imgResultList.FirstOrDefault(imgResult => imgResult.Id == imageResultId);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        public event EventHandler<IImageResult> ImageResultAvailable;

        public IEnumerable<IChannelGroup> ChannelGroupList => channelGroupList;
        [DataMember]
        private List<VeloxChannelGroup> channelGroupList = new List<VeloxChannelGroup>();

        /// <summary>
        /// A new instance starts with four default groups, one for each of the mode names Int, Net,
        /// Wt and At.
        /// </summary>
        public VeloxResults()
        {
            channelGroupList.Add(new VeloxChannelGroup("int", "Int"));
            channelGroupList.Add(new VeloxChannelGroup("net", "Net"));
            channelGroupList.Add(new VeloxChannelGroup("wt%", "Wt"));
            channelGroupList.Add(new VeloxChannelGroup("at%", "At"));
        }

        /// <summary>
        /// Takes over channels, groups and both dictionaries from another results object. The
        /// groups are rebuilt as VeloxChannelGroup with their Guid kept, so the four default groups
        /// are not added, and the extra files and latest-results queue start empty.
        /// </summary>
        public VeloxResults(IResults results)
        {
            channelList = results.ChannelList.ToList();
            channelGroupList = CreateChannelGroupList(results.ChannelGroupList);
            ImageResultsByChannelId = results.ImageResultsByChannelId;
            ChannelMetadataByChannelId = results.ChannelMetadataByChannelId;
        }

        private List<VeloxChannelGroup> CreateChannelGroupList(IEnumerable<IChannelGroup> channelGroups)
        {
            List<VeloxChannelGroup> _channelGroupList = new List<VeloxChannelGroup>();
            foreach (IChannelGroup channelGroup in channelGroups)
            {
                _channelGroupList.Add(new VeloxChannelGroup(channelGroup.DisplayName, channelGroup.VeloxQuantificationModeString) { Guid = channelGroup.Guid });
            }

            return _channelGroupList;
        }

        /// <summary>
        /// Names are compared exactly with Equals, so case matters. The search is linear in the
        /// number of channels.
        /// </summary>
        public bool DoesChannelExist(string channelName)
        {
            foreach (KeyValuePair<Guid, IChannelMetadata> keyValuePair in ChannelMetadataByChannelId)
            {
                if (keyValuePair.Value.Name.Equals(channelName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the first channel with the name decides. A named channel with no image list yet
        /// returns false.
        /// </summary>
        public bool DoesChannelHaveResult(string channelName)
        {
            foreach (KeyValuePair<Guid, IChannelMetadata> keyValuePair in ChannelMetadataByChannelId)
            {
                if (keyValuePair.Value.Name.Equals(channelName))
                {
                    return ImageResultsByChannelId.ContainsKey(keyValuePair.Key);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns Guid.Empty when no channel has the name.
        /// </summary>
        public Guid GetChannelIdByChannelName(string channelName)
        {
            foreach (KeyValuePair<Guid, IChannelMetadata> keyValuePair in ChannelMetadataByChannelId)
            {
                if (keyValuePair.Value.Name.Equals(channelName))
                {
                    return keyValuePair.Key;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// A repeated ID is ignored without raising the event. The check uses channelList, so the
        /// metadata dictionary must not already hold an ID missing from the list, or Dictionary.Add
        /// throws.
        /// </summary>
        public void AddChannel(Guid channelId, IChannelMetadata metadata)
        {
            if (channelList.Contains(channelId))
                return;
            
            channelList.Add(channelId);
            ChannelMetadataByChannelId.Add(channelId, metadata);
            Log.Info(this, "Channel '" + metadata.Name + "' added to results");
            
            ChannelListChanged?.Invoke(this, EventArgs.Empty);
        }

        public void AddImageResults(Guid channelId, ImageResult results)
        {
            // The stored sequence is copied into a new list with the result appended, so this
            // works whatever IEnumerable the dictionary held.
            if (ImageResultsByChannelId.ContainsKey(channelId))
            {
                List<IImageResult> newResults = ImageResultsByChannelId[channelId].ToList();
                newResults.Add(results);
                ImageResultsByChannelId[channelId] = newResults;
            }
            else
            {
                ImageResultsByChannelId[channelId] = new List<IImageResult> { results };
            }

            // Conversion runs after the result is stored and changes the same object's ImagePath,
            // so the stored entry ends up pointing at the normalized copy. If conversion throws,
            // the result stays stored but is neither queued nor announced.
            ConvertTo16Bit1Channel(results);

            latestImageResults.Add(results);

            Log.Info(this, $"Image results added for channel {channelId}");
            ImageResultAvailable?.Invoke(this, results);
        }

        private void ConvertTo16Bit1Channel(ImageResult result)
        {
            string analyticImgPath;
            // AnyDepth without a color flag reads one grayscale channel at its stored depth.
            // ConvertTo then multiplies each pixel by the factor and saturates into 0 to 65535;
            // for example, 0.25 with factor 1000 becomes 250.
            using (Mat image = Cv2.ImRead(result.ImagePath, ImreadModes.AnyDepth))
            {
                double scaleBitdepth = DetermineScalingFactor(result);
                Log.Info(this, $"Converting image {result.ImagePath} to 16CU1 and scaling bit depth by {scaleBitdepth}");
                image.ConvertTo(image, MatType.CV_16UC1, scaleBitdepth, 0);
                var resultImagePathDir = Path.GetDirectoryName(result.ImagePath);
                var extension = Path.GetExtension(result.ImagePath);
                var filename = Path.GetFileNameWithoutExtension(result.ImagePath);
                // The copy goes in the same folder with " normalized" appended to the name, for
                // example map.tif becomes "map normalized.tif". It is saved with the configured
                // TIFF compression.
                analyticImgPath = Path.Combine(resultImagePathDir, filename + " normalized" + extension);
                image.SaveImage(analyticImgPath, new[] { new ImageEncodingParam(ImwriteFlags.TiffCompression, (int)Configuration.AnalyticTiffCompressionOption) });
            }

            //Export velox tiff tags to analytic image
            try
            {
                // Tag copying is optional: a failure is only logged, and the normalized image is
                // still used.
                var tiffTagsCopySuccess = TiffUtilities.CopyVeloxTiffTags(result.ImagePath, analyticImgPath) ? "successfully" : "failed";
                Log.Info(this, ("Copy Velox TiffTags " + tiffTagsCopySuccess));
            }
            catch (Exception ex)
            {
                Log.Warning(this, "Parsing Tiff Tags failed. This is optional, Acquisition continues without the tags", ex);
            }

            // The original file stays on disk; from here on, ImagePath names the scaled copy.
            result.ImagePath = analyticImgPath;
        }

        /// <summary>
        /// Determines the factor by which the quantification results are scaled when they are
        /// stored in the 16 bit image. The factor depends on the quantification mode and, for
        /// Int mode, on the bit depth of the source image.
        /// </summary>
        private double DetermineScalingFactor(ImageResult result)
        {
            const double scaleOne = 1; // do not scale
            double scaleBitdepth = scaleOne;
            // Without a QuantificationMode entry the factor stays 1. The entry must be a string,
            // or the cast throws.
            if (result.Metadata.ContainsKey("QuantificationMode"))
            {
                string quantificationMode = (string)result.Metadata["QuantificationMode"];
                // Mode names are matched case-sensitively, and any other name gives a factor of 1.
                switch (quantificationMode)
                {
                    case "Wt":
                        scaleBitdepth = Configuration.WtQuantificationBitDepthScaleFactor;
                        break;
                    case "At":
                        scaleBitdepth = Configuration.AtQuantificationBitDepthScaleFactor;
                        break;
                    case "Net":
                        scaleBitdepth = Configuration.NetQuantificationBitDepthScaleFactor;
                        break;
                    case "Int":
                        scaleBitdepth = Configuration.IntQuantificationBitDepthScaleFactor;
                        // read tiff file and check bit depth
                        using (var tif = BitMiracle.LibTiff.Classic.Tiff.Open(result.ImagePath, "r"))
                        {
                            // Only the first BITSPERSAMPLE value is read. An Int image with 32
                            // bits per sample, for example, gets the post-filtered factor instead
                            // of the Int factor.
                            int bitsPerChannel = tif.GetField(BitMiracle.LibTiff.Classic.TiffTag.BITSPERSAMPLE)[0].ToInt();
                            if (bitsPerChannel != 16)
                            {
                                scaleBitdepth = Configuration.IntPostFilteredQuantificationBitDepthScaleFactor;

                            }
                        }
                        break;
                    default:
                        scaleBitdepth = scaleOne;
                        break;
                }

                Log.Info(this, $"Image QuantificationMode is {(string)result.Metadata["QuantificationMode"]}. Settings scaling factor to {scaleBitdepth}");
            }

            return scaleBitdepth;
        }

        /// <summary>
        /// Consuming read: returns the IDs of results added since the previous call, in order, and
        /// empties the queue. A second call with no new results returns an empty list.
        /// </summary>
        public List<Guid> GetLatestResult()
        {
            List<Guid> latestResults = new List<Guid>();
            foreach (IImageResult result in latestImageResults)
            {
                latestResults.Add(result.Id);
            }
            latestImageResults.Clear();
            return latestResults;
        }

        /// <summary>
        /// Finds the first group whose mode string matches exactly; otherwise returns false with
        /// group set to null.
        /// </summary>
        internal bool TryGetChannelGroup(string veloxQuantificationModeString, out VeloxChannelGroup group)
        {
            group = channelGroupList.FirstOrDefault(o => o.VeloxQuantificationModeString == veloxQuantificationModeString);
            return group != null;
        }

        /// <summary>
        /// There is no duplicate check, so TryGetChannelGroup returns the earliest of any groups
        /// that share a mode string.
        /// </summary>
        internal void AddChannelGroup(VeloxChannelGroup veloxChannelGroup)
        {
            channelGroupList.Add(veloxChannelGroup);
        }

        /// <summary>
        /// Data contract deserialization skips constructors and field initializers, so fields
        /// absent from the data come back null. This method restores empty collections for them.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (channelList == null)
            {
                channelList = new List<Guid>();
            }

            if (latestImageResults == null)
            {
                latestImageResults = new List<IImageResult>();
            }

            if (ExtraFiles == null)
            {
                ExtraFiles = new List<IResultFile>();
            }

            if (ImageResultsByChannelId == null)
            {
                ImageResultsByChannelId = new Dictionary<Guid, IEnumerable<IImageResult>>();
            }

            if (ChannelMetadataByChannelId == null)
            {
                ChannelMetadataByChannelId = new Dictionary<Guid, IChannelMetadata>();
            }
        }
    }
}
