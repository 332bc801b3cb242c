/*
 * Serializable list of standard locations. The constructor copies the given items into its own
 * list, so later additions to the argument list aren't seen; a null argument throws on
 * enumeration.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common
{
    [DataContract(IsReference = true)]
    public class StandardLocations
    {
        [DataMember]
        public List<StandardLocation> Locations { get; set; } = new List<StandardLocation>();

        public StandardLocations(List<StandardLocation> standards)
        {
            foreach (var item in standards)
            {
                Locations.Add(item);
            }
        }
    }
}
