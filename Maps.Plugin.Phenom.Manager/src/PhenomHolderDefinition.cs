/*
 * Holds a holder definition read from XML as specifications keyed by microscope type. A DEFAULT
 * specification holds the holder-level offset, acquisition parameters and fiducial definitions,
 * and each MicroscopeSpecific/Microscope entry adds one more. HolderOffset and FiducialDefinitions
 * pick the specification matching the connected Phenom's type and fall back to DEFAULT when that
 * one is missing or lacks the value. Instances come from CreateFromFile or as copies through
 * CreateFromDefnition, and the data contract attributes serialize their state, except the
 * connected microscope.
 */
namespace Maps.Plugin.Phenom.Manager
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using Rendario.Applications.Perseus.Base.Types;
    using Rendario.Applications.Perseus.HolderManager;
    using Maps.Plugins.Data.Holder;
    using Maps.Plugins.Interfaces;
    using PhenomWorld.Net;
    using System.Runtime.Serialization;
    using Maps.Plugin.Phenom.Manager.Interfaces;

    #endregion

    /// <summary>
    /// Holder definition reflecting sem (microscope) type.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PhenomFiducialParameters))]
    [KnownType(typeof(PhenomFiducialDefinition))]
    public class PhenomHolderDefinition : IPluginHolderDefinition
    {
        #region Fields

        #region phenomHolderSpecifications

        /// <summary>
        /// Keyed by the microscope type string or DefaultSpecificationName; a later entry with the
        /// same key replaces the earlier one.
        /// </summary>
        [DataMember]
        private Dictionary<string, PhenomHolderSpecification> phenomHolderSpecifications = new Dictionary<string, PhenomHolderSpecification>();


        #endregion

        #region defaultAcquisitionParameters

        /// <summary>
        /// Base on which ReadAcquisitionParameters builds every parsed parameter block.
        /// </summary>
        [DataMember]
        private PhenomFiducialParameters defaultAcquisitionParameters = new PhenomFiducialParameters();

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets original definition xml file path.
        /// </summary>
        [DataMember]
        public string OriginalDefinitionXmlFilePath { get; set; }

        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Gets holder GUID.
        /// </summary>
        [DataMember]
        public Guid HolderGuid { get; private set; }

        /// <summary>
        /// Gets defintion time stamp.
        /// </summary>
        [DataMember]
        public DateTime DefinitionTimeStamp { get; private set; }

        /// <summary>
        /// Gets version of definition.
        /// </summary>
        [DataMember]
        public Version DefinitionVersion { get; private set; }

        /// <summary>
        /// Uses the microscope-specific offset when present, otherwise DEFAULT's; the DEFAULT
        /// lookup throws if no DEFAULT spec was loaded, and .Value throws if its offset is null.
        /// </summary>
        public Position HolderOffset
        {
            get
            {
                PhenomHolderSpecification holderSpec;
                this.phenomHolderSpecifications.TryGetValue(PhenomHolderProvider.GetPhenomType(this.connectedPhenom), out holderSpec);

                return holderSpec?.HolderOffset
                    ?? this.phenomHolderSpecifications[DefaultSpecificationName].HolderOffset.Value;
            }
        }

        /// <summary>
        /// Microscope specs loaded from XML get no fiducial dictionary, so for them this falls
        /// through to DEFAULT's. The dictionary itself is returned, so callers that edit it change
        /// this definition.
        /// </summary>
        public IDictionary<Guid, IFiducialDefition> FiducialDefinitions
        {
            get
            {
                PhenomHolderSpecification holderSpec;
                this.phenomHolderSpecifications.TryGetValue(PhenomHolderProvider.GetPhenomType(this.connectedPhenom), out holderSpec);
                return holderSpec?.FiducialDefinitions
                    ?? this.phenomHolderSpecifications[DefaultSpecificationName].FiducialDefinitions;
            }
        }

        #endregion

        /// <summary>
        /// Key of the specification built from the holder-level XML elements.
        /// </summary>
        internal const string DefaultSpecificationName = "DEFAULT";

        /// <summary>
        /// Not a data member, so it is not serialized with the rest.
        /// </summary>
        private readonly IPhenom connectedPhenom;

        private PhenomHolderDefinition(IPhenom phenom)
        {
            this.connectedPhenom = phenom;
        }

        public static PhenomHolderDefinition CreateFromFile(string definitionFilePath, IPhenom phenom)
        {
            PhenomHolderDefinition def = new PhenomHolderDefinition(phenom);
            def.LoadFromDefinitionFile(definitionFilePath);

            return def;
        }

        /// <summary>
        /// Fails for null and for any other IHolderDefinition type, since the as-cast yields null
        /// for both.
        /// </summary>
        public static PhenomHolderDefinition CreateFromDefnition(IHolderDefinition holderDefinition, IPhenom phenom)
        {
            PhenomHolderDefinition def = holderDefinition as PhenomHolderDefinition;
            if(def == null)
            {
                throw new HolderDefinitionException("Could not copy holder definition. PhenomHolderDefinition expected.");
            }

            PhenomHolderDefinition newDefinition = new PhenomHolderDefinition(phenom);
            newDefinition.CopyFromDefinition(def);
            return newDefinition;
        }

        /// <summary>
        /// Load Phenom holder definition from file.
        /// </summary>
        /// <param name="definitionFilePath"> Path of xml definition file to load from.</param>
        private void LoadFromDefinitionFile(string definitionFilePath)
        {
            // Set before parsing, so it is recorded even when loading fails.
            this.OriginalDefinitionXmlFilePath = definitionFilePath;

            // Every failure, including the HolderDefinitionExceptions thrown inside, is rewrapped
            // by the catch below, with the holder GUID added when it was already read.
            try
            {
                string directoryName = System.IO.Path.GetDirectoryName(definitionFilePath);

                XmlDocument defDoc = new XmlDocument();
                defDoc.Load(definitionFilePath);
                XmlNode xmlHolderDefinition = defDoc.DocumentElement;

                XmlNode tStampNode = xmlHolderDefinition.SelectSingleNode("DefinitionTimeStamp");
                if(tStampNode != null)
                {
                    try
                    {
                        // Only the exact form yyyy-MM-dd HH:mm:ss in the invariant culture is
                        // accepted; surrounding whitespace is trimmed first.
                        this.DefinitionTimeStamp = DateTime.ParseExact(tStampNode.InnerText.Trim(), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        throw new HolderDefinitionException("Incorrect format of timestamp. Use yyyy-MM-dd HH:mm:ss.");
                    }
                }
                else
                {
                    throw new HolderDefinitionException("Timestamp not defined.");
                }

                this.DefinitionVersion = DefinitionUtils.ReadVersion(xmlHolderDefinition, "DefinitionVersion", "Definition version missing.", "Incorrect specification of the definition version", true);

                this.Name = DefinitionUtils.ReadName(xmlHolderDefinition, false);
                this.HolderGuid = DefinitionUtils.ReadGuid(xmlHolderDefinition, false);

                // The holder-level offset is read with a zero position passed as its default,
                // unlike the microscope-specific offsets below.
                var defaultSpec = new PhenomHolderSpecification()
                {
                    HolderOffset = DefinitionUtils.ReadPosition(xmlHolderDefinition.SelectSingleNode("HolderOffset"), "Holder offset definition error", false, new Position(default(Length), default(Length), default(Length), default(Angle)))
                };

                XmlNode acqParamNode = xmlHolderDefinition.SelectSingleNode("AcquisitionParameters");
                if(acqParamNode != null)
                {
                    defaultSpec.DefaultFiducialParameters = this.ReadAcquisitionParameters(acqParamNode);
                }
                else
                {
                    defaultSpec.DefaultFiducialParameters = null;
                }

                defaultSpec.FiducialDefinitions = new Dictionary<Guid, IFiducialDefition>();

                // Each fiducial inherits the holder-level acquisition parameters and receives the
                // definition's folder; a repeated fiducial GUID overwrites the earlier entry.
                foreach(XmlNode fidNode in xmlHolderDefinition.SelectNodes("FiducialDefinitions/Fiducial"))
                {
                    PluginFiducialDefinition<PhenomFiducialParameters> newFiducialDef = this.ReadFiducialDefinition(fidNode, defaultSpec.DefaultFiducialParameters, directoryName);
                    defaultSpec.FiducialDefinitions[newFiducialDef.FiducialGuid] = newFiducialDef;
                }

                this.phenomHolderSpecifications[DefaultSpecificationName] = defaultSpec;

                foreach(XmlNode microscopeNode in xmlHolderDefinition.SelectNodes("MicroscopeSpecific/Microscope"))
                {
                    var spec = new PhenomHolderSpecification();

                    // The Type attribute is mandatory and becomes the dictionary key; a type named
                    // DEFAULT would replace the holder-level specification.
                    string microscopeType = microscopeNode.Attributes["Type"]?.Value;
                    if(String.IsNullOrEmpty(microscopeType))
                    {
                        throw new HolderDefinitionException("Missing microscope type.");
                    }

                    XmlNode holderOffsetNode = microscopeNode.SelectSingleNode("HolderOffset");
                    // Read without a default value, unlike the holder-level offset.
                    spec.HolderOffset = DefinitionUtils.ReadPosition(holderOffsetNode, "Holder offset definition error", false);

                    XmlNode acqParamsNode = microscopeNode.SelectSingleNode("AcquisitionParameters");
                    if(acqParamsNode != null)
                    {
                        spec.DefaultFiducialParameters = this.ReadAcquisitionParameters(acqParamsNode);
                    }
                    else
                    {
                        spec.DefaultFiducialParameters = null;
                    }

                    this.phenomHolderSpecifications[microscopeType] = spec;
                }
            }
            catch(Exception ex)
            {
                StringBuilder sbEx = new StringBuilder("Cannot read definition of holder");
                // The GUID is parsed after the timestamp and version, so errors in those produce a
                // message without it.
                if(this.HolderGuid != Guid.Empty)
                {
                    sbEx.Append(" [" + this.HolderGuid.ToString() + "]");
                }
                sbEx.Append(". Error:\r\n" + ex.Message);

                throw new HolderDefinitionException(sbEx.ToString(), ex);
            }
        }

        /// <summary>
        /// Copies the scalar properties and the specification entries; each specification object is
        /// shared by reference with the source rather than cloned, so its fiducial dictionary is
        /// the same instance in both definitions.
        /// </summary>
        private void CopyFromDefinition(PhenomHolderDefinition other)
        {
            if(other != null)
            {
                this.Name = other.Name;
                this.HolderGuid = other.HolderGuid;
                this.DefinitionTimeStamp = other.DefinitionTimeStamp;
                this.DefinitionVersion = other.DefinitionVersion;
                this.OriginalDefinitionXmlFilePath = other.OriginalDefinitionXmlFilePath;

                foreach(var keyVal in other.phenomHolderSpecifications)
                {
                    this.phenomHolderSpecifications[keyVal.Key] = keyVal.Value;
                }
            }
        }

        private PhenomFiducialParameters ReadAcquisitionParameters(XmlNode parametersNode)
        {
            // Delegates parsing to the provider, with this definition's default parameters as the
            // base.
            return PhenomHolderProvider.ReadAcquisitionParameters(parametersNode, this.defaultAcquisitionParameters);
        }

        private PluginFiducialDefinition<PhenomFiducialParameters> ReadFiducialDefinition(XmlNode fiducialDefinitionNode, PhenomFiducialParameters masterParameters, string holderDefinitionFolderPath)
        {
            return new PhenomFiducialDefinition(fiducialDefinitionNode, masterParameters, holderDefinitionFolderPath);
        }

    }
}
