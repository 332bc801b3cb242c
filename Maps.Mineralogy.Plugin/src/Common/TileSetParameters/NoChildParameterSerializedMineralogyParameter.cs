using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// base abstract class for invoking abstract methods on the employing child (invoke no-op for each abstract method)...
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public abstract class NoChildParameterSerializedMineralogyParameter : BaseSerializedMineralogyParameter
    {
        /// <summary>
        /// Leaf parameters have no children to subscribe to.
        /// </summary>
        protected override void AttachToChildParameterChangeEvents()
        {
            // nothing
        }

        /// <summary>
        /// An empty map means no child changes are relayed under any name.
        /// </summary>
        protected override Dictionary<Type, string> GetChildParameterTypeToNameMapping()
        {
            // nothing
            return new Dictionary<Type, string>();
        }
    }
}
