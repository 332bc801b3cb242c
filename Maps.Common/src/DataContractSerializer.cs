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
        public static T Deserialize<T>(Stream stream) where T : class
        {
            // Returns null rather than throwing when the read object is not a T.
            return new System.Runtime.Serialization.DataContractSerializer(typeof(T)).ReadObject(stream) as T;
        }

        public static void Serialize<T>(Stream stream, T value) where T : class
        {
            new System.Runtime.Serialization.DataContractSerializer(typeof(T)).WriteObject(stream, value);
        }

        public static T Deserialize<T>(Stream stream, IEnumerable<Type> knownTypes) where T : class
        {
            return new System.Runtime.Serialization.DataContractSerializer(typeof(T), knownTypes).ReadObject(stream) as T;
        }

        public static void Serialize(Stream stream, object value, bool preserveObjectReferences, IEnumerable<Type> knownTypes)
        {
            // Preserving references writes a shared object once and allows cyclic graphs.
            var settings = new System.Runtime.Serialization.DataContractSerializerSettings { KnownTypes = knownTypes, PreserveObjectReferences = preserveObjectReferences };
            // Uses the value's runtime type, so a derived value is written as itself; a null value
            // throws here.
            new System.Runtime.Serialization.DataContractSerializer(value.GetType(), settings).WriteObject(stream, value);
        }
    }
}
