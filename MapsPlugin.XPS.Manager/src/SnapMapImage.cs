/*
 * Serializable reference to one image channel of a snap map, stored by the guid that the channel
 * received during import.
 */
using System;
using System.Runtime.Serialization;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class SnapMapImage
    {
        /// <summary>
        /// The field, not the property, is the data member, so serialization reads and writes it
        /// directly.
        /// </summary>
        [DataMember]
        private Guid imageChannelGuid;

        public SnapMapImage(Guid imageChannelGuid)
        {
            this.imageChannelGuid = imageChannelGuid;
        }

        public Guid ImageChannelGuid
        {
            get { return imageChannelGuid; }
            private set { imageChannelGuid = value; }
        }
    }
}
