/*
 * Reads and writes sample segmentation settings, either as files or as serialized strings kept in
 * memory.
 */
using System.Xml.Serialization;
using static ImageProcessing.SampleSegmentation.SampleSegmentationSettings;

namespace ImageProcessing.SampleSegmentation;

public interface ISampleSegmentationSettingsFileHandler
{
    SampleSegmentationSettings ReadFromFile(string sourceFile);

    void WriteToFile(SampleSegmentationSettings settings, string targetFile);

    /// <summary>
    /// Returns the serialized settings as a string instead of writing them to a file.
    /// </summary>
    string WriteToMemory(SampleSegmentationSettings settings);

    SampleSegmentationSettings ReadFromMemory(string serializedString);
}
