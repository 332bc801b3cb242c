using System;
using System.Collections.Generic;
using System.IO;

namespace Maps.Common.Utils
{
    /// <summary>
    /// Reads data-contract XML.
    /// </summary>
    public static class DataContractSerializer
    {
        public static T Deserialize<T>(Stream stream, IEnumerable<Type> knownTypes) where T : class
        {
            return new System.Runtime.Serialization.DataContractSerializer(typeof(T), knownTypes).ReadObject(stream) as T;
        }
    }
}
