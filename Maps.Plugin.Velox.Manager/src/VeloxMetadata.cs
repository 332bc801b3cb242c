/*
 * Reads Velox image metadata from an XML file into a VeloxMetadata object. Fixed scan and result
 * values are found by walking dotted element paths from the root. Custom properties are gathered
 * into a key-value dictionary and looked up by the key strings that VeloxMetadata exposes.
 * Element, quantification, energy-line and color values are read only when the detector is not one
 * of the listed STEM detectors. Missing values become zero, null or the default color, some with a
 * log entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Maps.LoggingService;

namespace Maps.Plugin.Velox.Manager
{
    /// <summary>
    /// object that stores Velox dataset metadata
    /// </summary>
    public class VeloxMetadata
    {
        /// <summary>
        /// Detector names for which CreateMetadataObject skips the element-specific custom
        /// properties.
        /// </summary>
        private readonly List<string> stemDetectorsList = new List<string>{ "HAADF", "BF", "DF4", "DF2" };

        public int ImageWidth { get; set; }

        public int ImageHeight { get; set; }

        public string Detector { get; set; }

        public double PixelSizeX { get; set; }

        public double PixelSizeY { get; set; }

        /// <summary>
        /// Never set by the reader, so every parsed object keeps this default.
        /// </summary>
        public string Optics { get; set; } = "Stem";

        public double Dwell { get; set; }

        public int Frames { get; set; }

        /// <summary>
        /// The key properties are fixed lookup strings into the custom-property dictionary, not
        /// stored values.
        /// </summary>
        public string ElementKey { get { return "Velox.Element.Symbol"; } }

        public string Element { get; set; }

        public string QuantificationModeKey { get { return "Velox.QuantificationMode"; } }

        public string QuantificationMode { get; set; }

        public string EnergyLinesKey { get { return "Velox.Element.EnergyLines"; } }

        public string EnergyLines { get; set; }

        public string ExperimentFilepathKey { get { return "Velox.ExperimentFilepath"; } }

        public string ExperimentFilepath { get; set; }

        public string StemMagnificationKey { get { return "StemMagnification"; } }

        public string StemMagnification { get; set; }

        public List<string> StemDetectorsList { get { return this.stemDetectorsList; } }

        public string DefaultColorKey { get { return "Velox.Element.Color"; } }

        public Color DefaultColor { get; set; }

        public VeloxMetadata()
        {
            // Transparent stays in place when no color property is present or when it does not
            // parse as an unsigned integer.
            this.DefaultColor = Color.Transparent;
        }
    }

    /// <summary>
    /// object that read Velox dataset metadata from xml file
    /// </summary>
    public static class VeloxMetaDataReader
    {
        /// <summary>
        /// For a given metadata file this function will parse the required keys and values
        /// to a VeloxMetadata object which can be passed to other functions
        /// </summary>
        /// <param name="metadataFile">the full path to the metadata file</param>
        /// <returns></returns>
        public static VeloxMetadata CreateMetadataObject(string metadataFile)
        {
            if (!File.Exists(metadataFile))
            {
                // A missing file yields an all-default object rather than an exception.
                Log.Warning(typeof(VeloxMetaDataReader), $"No metadata file {metadataFile} found. Nothing to parse. Returning empty metadata");
                return new VeloxMetadata();
            }

            var vmd = new VeloxMetadata();
            // Malformed XML makes Load throw, and that exception reaches the caller.
            var doc = XElement.Load(metadataFile);


            // Missing or unparsable numbers become 0, so callers cannot tell "absent" from a real
            // zero. Decimal values are parsed with the invariant culture.
            vmd.ImageWidth = int.TryParse(GetData(doc, "ScanSettings.ScanSize.Width", "Image Width"), out var x) ? x : 0;
            vmd.ImageHeight = int.TryParse(GetData(doc, "ScanSettings.ScanSize.Height", "Image Height"), out var y) ? y : 0;
            vmd.PixelSizeX = double.TryParse(GetData(doc, "BinaryResult.PixelSize.X", "Pixel Size X"), NumberStyles.Float, CultureInfo.InvariantCulture, out var px) ? px : 0;
            vmd.PixelSizeY = double.TryParse(GetData(doc, "BinaryResult.PixelSize.Y", "Pixel Size Y"), NumberStyles.Float, CultureInfo.InvariantCulture, out var py) ? py : 0;
            vmd.Dwell = double.TryParse(GetData(doc, "ScanSettings.DwellTime", "Dwell"), NumberStyles.Float, CultureInfo.InvariantCulture, out var dwell) ? dwell : 0;
            vmd.Frames = int.TryParse(GetData(doc, "BinaryResult.FilterFrameCount", "Frames"), out var frames) ? frames : 0;
            // Null when any element on the path is missing.
            vmd.Detector = GetData(doc, "BinaryResult.Detector", "Detector");

            // Only CustomProperties elements under CustomPropertyGroup children of the root
            // element are collected.
            var customProps = doc
                .Elements("CustomPropertyGroup")
                .Elements("CustomProperties");

            var propDictionary = new Dictionary<string, string>();
            foreach (var customProp in customProps)
            {
                // Key and value are taken by attribute position, first then second, not by
                // attribute name; a duplicate key makes Add throw, an element with one attribute
                // fails on NextAttribute, and neither is caught here.
                var attribute = customProp.FirstAttribute;
                var key = attribute.Value;
                var value = attribute.NextAttribute.Value;
                propDictionary.Add(key, value);
            }

            vmd.ExperimentFilepath = GetCustomData(propDictionary, vmd.ExperimentFilepathKey, "EMD File");
            vmd.StemMagnification = GetCustomData(propDictionary, vmd.StemMagnificationKey, "Stem Mag");

            // List.Contains(null) is false, so a missing detector is treated like a non-STEM one
            // and the element properties are read.
            if (!vmd.StemDetectorsList.Contains(vmd.Detector))
            {
                vmd.Element = GetCustomData(propDictionary, vmd.ElementKey, "Element");
                vmd.QuantificationMode = GetCustomData(propDictionary, vmd.QuantificationModeKey, "Quantification Mode");
                vmd.EnergyLines = GetCustomData(propDictionary, vmd.EnergyLinesKey, "Energy Lines");
                var colorString = GetCustomData(propDictionary, vmd.DefaultColorKey, "Default Color");
                // The color is stored as a decimal number; for example 4294901760, which is
                // 0xFFFF0000, becomes opaque red.
                if (colorString != null && uint.TryParse(colorString, out var colorUint))
                {
                    vmd.DefaultColor = UIntToColor(colorUint);
                }
            }

            return vmd;
        }

        ///<summary>
        /// xml element getter function
        ///</summary>
        private static string GetData(XElement root, string key,string propertyName)
        {
            try
            {
                // A key like ScanSettings.ScanSize.Width becomes the queue ScanSettings, ScanSize,
                // Width, which is walked one child level per name.
                var names = key.Split('.');
                var keys = new Queue<string>();
                foreach (var subkey in names)
                {
                    keys.Enqueue(subkey);
                }

                // If only the last element is missing, the result is null with no log entry; a
                // missing intermediate element makes the walk throw, which is logged below before
                // null is returned.
                return SearchForValue(root, keys)?.Value;
            }
            catch (Exception e)
            {
                Log.Error(typeof(VeloxMetaDataReader), $"Failed to parse/find value for property: {propertyName} (searched for {key})", e);
            }
            return null;
        }

        private static string GetCustomData(Dictionary<string, string> customProps, string key, string propertyName)
        {
            // Unlike GetData, a miss here is always logged, as a warning.
            if (customProps.ContainsKey(key))
            {
                return customProps[key];
            }

            Log.Warning(typeof(VeloxMetaDataReader), $"Failed to parse/find value for property: {propertyName} (searched for {key})");
            return null;
        }

        private static XElement SearchForValue(XElement element, Queue<string> keys)
        {
            if (keys.Count == 0)
            {
                return element;
            }

            // Element returns the first child with that name, so repeated elements after the first
            // are never read.
            var currentKey = keys.Dequeue();

            return SearchForValue(element.Element(currentKey), keys);
        }

        /// <summary>
        /// converts the UInt32 in format AARRGGBB saved in the xml to a Color
        /// </summary>
        private static Color UIntToColor(UInt32 color)
        {
            // Each shift moves one channel into the low byte and the byte cast drops the rest; for
            // example 0x80FF8000 gives A 128, R 255, G 128, B 0.
            var a = (byte)(color >> 24);
            var r = (byte)(color >> 16);
            var g = (byte)(color >> 8);
            var b = (byte)(color >> 0);
            return Color.FromArgb(a, r, g, b);
        }
    }
}
