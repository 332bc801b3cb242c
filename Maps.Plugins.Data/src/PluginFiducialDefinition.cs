/*
 * Builds one fiducial, either from a Fiducial XML node of a holder definition file or from an
 * existing fiducial's name and Guid plus given parameters, and persists it by data contract. The
 * XML path gives the fiducial its own acquisition parameters when the node has them, read by the
 * subclass with the holder's parameters as a base. Otherwise it shares the holder's parameter
 * object. Reference and guidance images are created only when their FilePath node exists, with the
 * path joined to the holder definition's folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Data.Holder
{
    /// <summary>
    /// One fiducial of a holder definition: a Fiducial node with Name, Guid, optional
    /// AcquisitionParameters, RequiredStageAngle (degrees), PromptForUser and the reference and
    /// guidance images (FilePath relative to the definition's folder, Guid).
    /// </summary>
    [DataContract(IsReference = true)]
    public abstract class PluginFiducialDefinition<TParameters> : IFiducialDefition where TParameters : class
    {
        /// <summary>
        /// A missing Guid node throws HolderDefinitionException, and a malformed Guid or angle
        /// throws from the parse; Name is null when its node is missing.
        /// </summary>
        protected PluginFiducialDefinition(XmlNode definitionNode, TParameters holderAcquisitionParameters, string holderDefinitionFolderPath)
        {
            Name = definitionNode.SelectSingleNode("Name")?.InnerText.Trim();
            FiducialGuid = Guid.Parse(definitionNode.SelectSingleNode("Guid")?.InnerText.Trim() ?? throw new HolderDefinitionException("Fiducial guid missing."));
            XmlNode parametersNode = definitionNode.SelectSingleNode("AcquisitionParameters");
            // ReadAcquisitionParameters runs inside this base constructor, before the subclass
            // constructor body, so the override must not rely on fields the subclass sets there.
            AcquisitionParameters = parametersNode != null ? ReadAcquisitionParameters(parametersNode, holderAcquisitionParameters) : holderAcquisitionParameters;
            string angle = definitionNode.SelectSingleNode("RequiredStageAngle")?.InnerText;
            // The text is parsed with the invariant culture: "45" or " 45.5 " become 45 and 45.5
            // degrees, and a missing node leaves the angle null.
            RequiredStageAngle = angle != null ? Angle.FromDegrees(double.Parse(angle, CultureInfo.InvariantCulture)) : (Angle?)null;
            // Only text that bool.TryParse reads as true (such as "true" or "True") gives true; a
            // missing node or any other text gives false.
            PromptForUser = bool.TryParse(definitionNode.SelectSingleNode("PromptForUser")?.InnerText, out bool prompt) && prompt;

            string referenceImage = definitionNode.SelectSingleNode("ReferenceImage/FilePath")?.InnerText.Trim();
            if (referenceImage != null)
            {
                // Path.Combine joins a relative "ref.png" to the folder as "Holders\ref.png" but
                // returns a rooted path unchanged; a missing Guid becomes Guid.Empty.
                ReferenceImage = new PluginReferenceImageDefinition { ReferenceImageGuid = ReadGuid(definitionNode, "ReferenceImage/Guid"), FilePath = Path.Combine(holderDefinitionFolderPath, referenceImage) };
            }
            string guidanceImage = definitionNode.SelectSingleNode("GuidanceImage/FilePath")?.InnerText.Trim();
            if (guidanceImage != null)
            {
                GuidanceImage = new PluginGuidanceImageDefinition { GuidanceImageGuid = ReadGuid(definitionNode, "GuidanceImage/Guid"), FilePath = Path.Combine(holderDefinitionFolderPath, guidanceImage) };
            }
        }

        /// <summary>
        /// Copies only the name and Guid, so the images and the angle stay null and PromptForUser
        /// stays false.
        /// </summary>
        protected PluginFiducialDefinition(IFiducialInfo fiducial, TParameters acquisitionParameters)
        {
            Name = fiducial.Name;
            FiducialGuid = fiducial.FiducialGuid;
            AcquisitionParameters = acquisitionParameters;
        }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public Guid FiducialGuid { get; private set; }

        [DataMember]
        public IFiducialReferenceImage ReferenceImage { get; set; }

        [DataMember]
        public IFiducialGuidanceImage GuidanceImage { get; set; }

        [DataMember]
        public Angle? RequiredStageAngle { get; private set; }

        [DataMember]
        public TParameters AcquisitionParameters { get; private set; }

        /// <summary>
        /// Gives IFiducialDefition consumers the same parameters object, untyped.
        /// </summary>
        public object FiducialParameters => AcquisitionParameters;

        [DataMember]
        public bool PromptForUser { get; private set; }

        /// <summary>
        /// masterParameters is the holder's DefaultFiducialParameters, which is null when the
        /// holder file has no AcquisitionParameters node.
        /// </summary>
        protected abstract TParameters ReadAcquisitionParameters(XmlNode parametersNode, TParameters masterParameters);

        private static Guid ReadGuid(XmlNode node, string path)
        {
            string text = node.SelectSingleNode(path)?.InnerText.Trim();
            // A missing node gives Guid.Empty, while malformed text throws.
            return text != null ? Guid.Parse(text) : Guid.Empty;
        }
    }
}
