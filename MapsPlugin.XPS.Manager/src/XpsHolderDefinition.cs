/*
 * XPS form of the generic plugin holder definition, created only through the two factories: one
 * loads a definition file and the other copies an existing IHolderDefinition. The overrides supply
 * the XPS-specific parts to the base. Holder-level acquisition parameters start from
 * defaultAcquisitionParameters, and each fiducial node becomes an XpsFiducialDefinition.
 */
using System.Runtime.Serialization;
using System.Xml;
using Maps.Plugins.Data.Holder;
using Maps.Plugins.Interfaces;

namespace MapsPlugin.XPS.Manager
{
	[DataContract(IsReference = true)]
	[KnownType(typeof(XpsFiducialParameters))]
	[KnownType(typeof(XpsFiducialDefinition))]
    public class XpsHolderDefinition : PluginHolderDefinition<XpsFiducialParameters>
    {
        /// <summary>
        /// The serialized master set from which holder-level acquisition parameters are copied.
        /// </summary>
        [DataMember]
        private XpsFiducialParameters defaultAcquisitionParameters = new XpsFiducialParameters();

        /// <summary>
        /// Private, so instances come only from the factories, which fill them straight after
        /// construction.
        /// </summary>
        private XpsHolderDefinition()
        {
        }

        public static XpsHolderDefinition CreateFromFile(string definitionFilePath)
        {
            XpsHolderDefinition holder = new XpsHolderDefinition();
            holder.LoadFromDefinitionFile(definitionFilePath);
            return holder;
        }

        public static XpsHolderDefinition CreateFromDefnition(IHolderDefinition holderDefinition)
        {
            XpsHolderDefinition holder = new XpsHolderDefinition();
            holder.CopyFromDefinition(holderDefinition);
            return holder;
        }

        protected override XpsFiducialParameters ReadAcquisitionParameters(XmlNode parametersNode)
        {
            return XpsHolderProvider.ReadAcquisitionParameters(parametersNode, this.defaultAcquisitionParameters);
        }

        /// <summary>
        /// masterParameters is passed to the fiducial definition, which copies it rather than
        /// sharing it.
        /// </summary>
        protected override PluginFiducialDefinition<XpsFiducialParameters> ReadFiducialDefinition(XmlNode fiducialDefinitionNode, XpsFiducialParameters masterParameters, string holderDefinitionFolderPath)
        {
            return new XpsFiducialDefinition(fiducialDefinitionNode, masterParameters, holderDefinitionFolderPath);
        }
    }
}
