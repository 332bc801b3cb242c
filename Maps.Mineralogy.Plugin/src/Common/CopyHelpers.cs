namespace Maps.Mineralogy.Plugin.Common
{
    using Newtonsoft.Json;

    /// <summary>
    /// Helpers for copying types.
    /// </summary>
    public static class CopyHelpers
    {
        /// <summary>
        /// Rather than cloning, serialize then deserialize to do a "deep" copy.
        /// </summary>
        /// <typeparam name="TSerial">Type to serialize.</typeparam>
        /// <param name="toSerialize">Item to serialize.</param>
        /// <returns>A deep copy of the serialized item.</returns>
        public static TSerial DeepCopySerializable<TSerial>(TSerial toSerialize)
        {
            // The copy keeps only what Json.NET serializes; members it skips come back at their
            // defaults.
            return JsonConvert.DeserializeObject<TSerial>(JsonConvert.SerializeObject(toSerialize));
        }
    }
}
