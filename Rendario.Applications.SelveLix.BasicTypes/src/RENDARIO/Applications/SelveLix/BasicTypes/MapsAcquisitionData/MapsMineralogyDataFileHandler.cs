/*
 * Saves and loads a single MapsMineralogyData as DataContract XML. Read fails early with a
 * FileNotFoundException that names the path. It opens the file read-only while letting other
 * readers share it, and deserialises with default reader quotas.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData
{
    public class MapsMineralogyDataFileHandler : IMapsMineralogyDataFileHandler
    {
        public MapsMineralogyData Read(string file)
        {
            if (!File.Exists(file))
            {
                throw new System.IO.FileNotFoundException("Could not find maps minearlogy data file at : " + file);
            }
            using (var reader = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var serialiser = new DataContractSerializer(typeof(MapsMineralogyData));
                using (XmlDictionaryReader xmlReader = XmlDictionaryReader.CreateTextReader(reader, new XmlDictionaryReaderQuotas()))
                {
                    return (MapsMineralogyData)serialiser.ReadObject(xmlReader);
                }
            }
        }

        public void Write(string file, MapsMineralogyData data)
        {
            // FileMode.Create truncates an existing file, so Write replaces earlier content rather
            // than appending; the XML is written indented.
            using (var writer = new FileStream(file, FileMode.Create))
            {
                var serialiser = new DataContractSerializer(typeof(MapsMineralogyData));
                using (var xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true }))
                {
                    serialiser.WriteObject(xmlWriter, data);
                }
            }
        }
    }
}
