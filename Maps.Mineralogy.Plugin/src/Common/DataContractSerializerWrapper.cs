namespace Maps.Mineralogy.Plugin.Common
{
    using System.IO;
    using System.Runtime.Serialization;

    using Maps.Mineralogy.Plugin.Common.Interfaces;

    /// <summary>
    /// Serialize an object of the specified type.
    /// </summary>
    /// <typeparam name="T">Type serializable by the wrapper.</typeparam>
    public class DataContractSerializerWrapper<T> : IDataContractSerializerWrapper<T>
    {
        /// <summary>
        /// The underlying serializer supplied by the framework.
        /// </summary>
        private readonly DataContractSerializer serializer;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContractSerializerWrapper{T}"/> class. 
        /// Serializes to a file using a <see cref="DataContractSerializer"/>.
        /// </summary>
        public DataContractSerializerWrapper()
        {
            this.serializer = new DataContractSerializer(typeof(T));
        }

        /// <summary>
        /// Saves an item to a file.
        /// </summary>
        /// <param name="file">File path to save the item to.</param>
        /// <param name="item">Item to save.</param>
        public void Save(string file, T item)
        {
            // Missing parent folders are created so the first save to a new path succeeds.
            var directory = Path.GetDirectoryName(file);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // FileMode.Create overwrites an existing file entirely instead of leaving bytes from a
            // longer earlier file.
            using (var sw = new FileStream(file, FileMode.Create))
            {
                this.serializer.WriteObject(sw, item);
            }
        }

        /// <summary>
        /// Reads an item from a file path.
        /// </summary>
        /// <param name="file">File path to read the item from.</param>
        /// <returns>An item of the defined type.</returns>
        public T Read(string file)
        {
            // Read throws if the file does not exist or holds another type.
            using (var sw = new FileStream(file, FileMode.Open))
            {
                return (T)this.serializer.ReadObject(sw);
            }
        }
    }
}
