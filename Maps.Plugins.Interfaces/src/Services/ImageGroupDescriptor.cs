/*
 * Holds one prefix string; chaining to this() zeroes the struct first, as older C# requires before
 * setting auto-properties.
 */
using System.Runtime.Versioning;

namespace Maps.Plugins.Interfaces.Services
{
    public struct ImageGroupDescriptor
    {
        public ImageGroupDescriptor(string prefix) :this()
        {
            PrefixGroup = prefix;
        }

        public string PrefixGroup { get; private set; }
    }
}
