/*
 * Serializable channel group that pairs a display name and quantification mode string with an
 * identifying Guid.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using Maps.Plugin.Velox.Manager.Interfaces;
namespace Maps.Plugin.Velox.Manager.Models
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class VeloxChannelGroup : IChannelGroup
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public string VeloxQuantificationModeString { get; set; }

        public VeloxChannelGroup(string displayName, string veloxModeStr)
        {
            DisplayName = displayName;
            // Each construction draws a new Guid, so two groups built with the same name and mode
            // are not equal. Deserialization restores the stored Guid instead.
            Guid = Guid.NewGuid();
            VeloxQuantificationModeString = veloxModeStr;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Equality needs all three members to match.
            if(obj is VeloxChannelGroup other)
            {
                return other.DisplayName == DisplayName && other.Guid == Guid
                && other.VeloxQuantificationModeString == VeloxQuantificationModeString;
            }

            // For any object that is not a VeloxChannelGroup, including null, base reference
            // equality returns false.
            return base.Equals(obj);
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash combines the same three members as Equals, so equal groups hash alike; null
            // strings are accepted by the tuple.
            return Tuple.Create(DisplayName, Guid, VeloxQuantificationModeString).GetHashCode();
        }
    }
}
