/*
 * Holds one channel's display settings as a data contract and defines value equality over them,
 * with the metadata dictionary compared by reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
    /// <inheritdoc />
    /// <summary>
    /// Data structure that holds Channel visualization metadata.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    class ChannelMetadata : IChannelMetadata
    {
        /// <inheritdoc />
        [DataMember]
        public string Name { get; set; }

        /// <inheritdoc />
        [DataMember]
        public Color Color { get; set; }

        /// <inheritdoc />
        [DataMember]
        public bool IsAdditive { get; set; }

        /// <inheritdoc />
        [DataMember]
        public Dictionary<string, object> Metadata { get; set; }

        /// <inheritdoc />
        [DataMember]
        public Guid? ChannelGroupGuid { get; set; }


        /// <summary>
        /// DataContractSerializer does not run constructors, so a payload without Metadata would
        /// leave it null; this restores an empty dictionary after reading.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (Metadata == null)
            {
                Metadata = new Dictionary<string, object>();
            }
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Metadata counts as equal only when both sides refer to the same dictionary instance,
            // so two copies with identical entries are unequal.
            if (obj is ChannelMetadata other)
            {
                return other.Name == this.Name &&
                       other.Color == this.Color &&
                       other.IsAdditive == this.IsAdditive &&
                       object.ReferenceEquals(other.Metadata, this.Metadata) &&
                       other.ChannelGroupGuid == this.ChannelGroupGuid;
            }
            else
            {
                // Any other object falls back to reference equality from object.
                return base.Equals(obj);
            }
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Dictionary does not override GetHashCode, so Metadata contributes its reference
            // hash, which matches the reference check in Equals.
            return Tuple.Create(this.Name, this.Color, this.IsAdditive, 
                                this.Metadata, this.ChannelGroupGuid).GetHashCode();
        }
    }
}
