/*
 * Reads and writes SampleSegmentationSettings as XML, either to a file path or to a string. Each
 * call builds a new XmlSerializer for the root type. Parse and IO exceptions are passed through to
 * the caller.
 */
using System.IO;
using System.Xml.Serialization;

namespace ImageProcessing.SampleSegmentation
{
    public class SampleSegmentationSettingsFileHandler : ISampleSegmentationSettingsFileHandler
    {
        public SampleSegmentationSettings ReadFromFile(string sourceFile)
        {
            var xSer = new XmlSerializer(typeof(SampleSegmentationSettings));
            SampleSegmentationSettings settings = null;

            using (TextReader reader = new StreamReader(sourceFile))
            {
                settings = (SampleSegmentationSettings)xSer.Deserialize(reader);
                reader.Close();
            }

            return settings;
        }

        public SampleSegmentationSettings ReadFromMemory(string serializedString)
        {
            var xSer = new XmlSerializer(typeof(SampleSegmentationSettings));
            SampleSegmentationSettings settings = null;

            using (var reader = new StringReader(serializedString))
            {
                settings = (SampleSegmentationSettings)xSer.Deserialize(reader);
                reader.Close();
            }

            return settings;
        }

        public void WriteToFile(SampleSegmentationSettings settings, string targetFile)
        {
            var xSer = new XmlSerializer(typeof(SampleSegmentationSettings));

            // This StreamWriter constructor overwrites any existing file at targetFile.
            using (TextWriter tw = new StreamWriter(targetFile))
            {
                xSer.Serialize(tw, settings);
                tw.Close();
            }
        }

        public string WriteToMemory(SampleSegmentationSettings settings)
        {
            var xSer = new XmlSerializer(typeof(SampleSegmentationSettings));

            using (StringWriter sw = new StringWriter())
            {
                xSer.Serialize(sw, settings);
                // The string is taken before the writer is disposed. A StringWriter reports
                // UTF-16, so the XML declaration names that encoding.
                return sw.ToString();
            }
        }
    }
}
