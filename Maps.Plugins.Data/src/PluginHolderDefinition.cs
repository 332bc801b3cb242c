/*
 * Reads a plug-in's holder definition file and keeps the result as data-contract members,
 * fiducials included, so it can be serialized with the project. LoadFromDefinitionFile reads the
 * root's time stamp, version, name, Guid, offset, default acquisition parameters and then each
 * fiducial, in that order. Subclasses supply the parsers for acquisition parameters and fiducials.
 * Any failure while reading is rethrown as a HolderDefinitionException. CopyFromDefinition instead
 * takes the values from another definition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Data.Holder
{
    /// <summary>
    /// A holder definition read from a plug-in's holder definition file: name, guid, time stamp,
    /// version, holder offset (micrometres and degrees) and fiducials, each with the plug-in's
    /// acquisition parameters.
    /// </summary>
    [DataContract(IsReference = true)]
    public abstract class PluginHolderDefinition<TParameters> : IPluginHolderDefinition where TParameters : class
    {
        /// <summary>
        /// Keyed by FiducialGuid; the field itself is the data member, so the dictionary is what
        /// gets serialized.
        /// </summary>
        [DataMember]
        private Dictionary<Guid, IFiducialDefition> fiducialDefinitions = new Dictionary<Guid, IFiducialDefition>();

        [DataMember]
        public string OriginalDefinitionXmlFilePath { get; set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public Guid HolderGuid { get; private set; }

        [DataMember]
        public DateTime DefinitionTimeStamp { get; private set; }

        [DataMember]
        public Version DefinitionVersion { get; private set; }

        [DataMember]
        public Position HolderOffset { get; private set; }

        /// <summary>
        /// Null when the file has no AcquisitionParameters node; each fiducial then receives null
        /// as its master parameters.
        /// </summary>
        [DataMember]
        public TParameters DefaultFiducialParameters { get; private set; }

        public IDictionary<Guid, IFiducialDefition> FiducialDefinitions => fiducialDefinitions;

        protected abstract TParameters ReadAcquisitionParameters(XmlNode parametersNode);

        protected abstract PluginFiducialDefinition<TParameters> ReadFiducialDefinition(XmlNode fiducialDefinitionNode, TParameters masterParameters, string holderDefinitionFolderPath);

        protected void LoadFromDefinitionFile(string definitionFilePath)
        {
            // Set before the try, so the path is kept even when reading the file fails.
            OriginalDefinitionXmlFilePath = definitionFilePath;
            try
            {
                var document = new XmlDocument();
                document.Load(definitionFilePath);
                XmlNode root = document.DocumentElement;

                string timeStamp = root.SelectSingleNode("DefinitionTimeStamp")?.InnerText.Trim();
                if (timeStamp == null)
                {
                    throw new HolderDefinitionException("Timestamp not defined.");
                }
                // Only the exact pattern is accepted: a value without seconds or with a 'T'
                // separator is rejected.
                if (!DateTime.TryParseExact(timeStamp, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedTimeStamp))
                {
                    throw new HolderDefinitionException("Incorrect format of timestamp. Use yyyy-MM-dd HH:mm:ss.");
                }
                DefinitionTimeStamp = parsedTimeStamp;
                // System.Version needs at least major and minor: "1.2" parses, while "1" throws,
                // which is then wrapped below.
                DefinitionVersion = new Version(root.SelectSingleNode("DefinitionVersion")?.InnerText.Trim() ?? throw new HolderDefinitionException("Definition version missing."));
                Name = root.SelectSingleNode("Name")?.InnerText.Trim();
                // Until this line runs, HolderGuid is still empty, so failures before it produce a
                // message without the holder's Guid.
                HolderGuid = Guid.Parse(root.SelectSingleNode("Guid")?.InnerText.Trim() ?? throw new HolderDefinitionException("Holder guid missing."));
                // A missing HolderOffset node gives a zero position, as ReadPosition describes.
                HolderOffset = ReadPosition(root.SelectSingleNode("HolderOffset"));

                XmlNode parametersNode = root.SelectSingleNode("AcquisitionParameters");
                DefaultFiducialParameters = parametersNode != null ? ReadAcquisitionParameters(parametersNode) : null;

                foreach (XmlNode fiducialNode in root.SelectNodes("FiducialDefinitions/Fiducial"))
                {
                    // Passes the definition file's folder, so that relative image paths in
                    // fiducials resolve next to the file.
                    var fiducial = ReadFiducialDefinition(fiducialNode, DefaultFiducialParameters, System.IO.Path.GetDirectoryName(definitionFilePath));
                    // The indexer overwrites, so when two fiducials share a Guid the later one in
                    // the file wins.
                    fiducialDefinitions[fiducial.FiducialGuid] = fiducial;
                }
            }
            catch (Exception ex)
            {
                // Properties read before the failure keep their values; the original exception is
                // kept as the inner exception.
                throw new HolderDefinitionException("Cannot read definition of holder" + (HolderGuid != Guid.Empty ? " [" + HolderGuid + "]" : string.Empty) + ". Error:\r\n" + ex.Message, ex);
            }
        }

        protected void CopyFromDefinition(IHolderDefinition other)
        {
            Name = other.Name;
            HolderGuid = other.HolderGuid;
            DefinitionTimeStamp = other.DefinitionTimeStamp;
            DefinitionVersion = other.DefinitionVersion;
            HolderOffset = other.HolderOffset;
            // A new dictionary over the same fiducial objects, so later adds and removes stay
            // separate while changes to a fiducial show in both.
            fiducialDefinitions = new Dictionary<Guid, IFiducialDefition>(other.FiducialDefinitions);
            // Only a definition of the same generic type gives its file path and default
            // parameters; otherwise both keep their current values.
            if (other is PluginHolderDefinition<TParameters> definition)
            {
                OriginalDefinitionXmlFilePath = definition.OriginalDefinitionXmlFilePath;
                DefaultFiducialParameters = definition.DefaultFiducialParameters;
            }
        }

        /// <summary>
        /// X, Y and Z in micrometres, R in degrees; a missing node or value is zero.
        /// </summary>
        private static Position ReadPosition(XmlNode node)
        {
            // Missing node or child reads as "0", and the invariant culture makes <X>1500</X> 1500
            // µm on any locale.
            double Value(string name) => double.Parse(node?.SelectSingleNode(name)?.InnerText ?? "0", CultureInfo.InvariantCulture);
            return new Position(Length.FromMicrometers(Value("X")), Length.FromMicrometers(Value("Y")), Length.FromMicrometers(Value("Z")), Angle.FromDegrees(Value("R")));
        }
    }
}
