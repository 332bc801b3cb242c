/*
 * Identifies a tile layer by Guid with a display name; equality and hashing use only the Guid, and
 * ToString returns the name.
 */
using System;

namespace Rendario.Applications.Perseus.Plugin.Interfaces.DataStructures
{
    public class TileLayerInfo
    {
        public TileLayerInfo(Guid guid, string displayName)
        {
            Guid = guid;
            DisplayName = displayName;
        }

        /// <summary>
        /// Guid has a public setter yet drives GetHashCode, so keep it unchanged while the object
        /// is a dictionary key or sits in a hash set.
        /// </summary>
        public Guid Guid { get; set; }
        public string DisplayName { get; set; }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // as yields null for a null or non-TileLayerInfo argument, which makes Equals return
            // false.
            var other = obj as TileLayerInfo;

            if (other != null)
                return Guid.Equals(other.Guid);

            return false;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
