/*
 * XPS form of the generic plugin fiducial definition, built either from a holder definition XML
 * node or from an existing fiducial. Reading a fiducial's acquisition parameters is handed to
 * XpsHolderProvider, with the holder's master parameters as the starting point. The KnownType list
 * names the parameter and image definition types for the data contract serializer.
 */
using System.Runtime.Serialization;
using System.Xml;
using Maps.Plugins.Data.Holder;
using Maps.Plugins.Interfaces;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(XpsFiducialParameters))]
    [KnownType(typeof(PluginReferenceImageDefinition))]
    [KnownType(typeof(PluginGuidanceImageDefinition))]
    public class XpsFiducialDefinition : PluginFiducialDefinition<XpsFiducialParameters>
    {
        public XpsFiducialDefinition(XmlNode definitionNode, XpsFiducialParameters holderAcquisitionParameters, string holderDefinitionFolderPath) : 
            base(definitionNode, holderAcquisitionParameters, holderDefinitionFolderPath)
        {
        }

        public XpsFiducialDefinition(IFiducialInfo fiducial, XpsFiducialParameters acquisitionParameters) :
            base(fiducial, acquisitionParameters)
        {
        }

        /// <summary>
        /// Each fiducial receives its own new parameter instance rather than sharing
        /// masterParameters.
        /// </summary>
        protected override XpsFiducialParameters ReadAcquisitionParameters(XmlNode parametersNode, XpsFiducialParameters masterParameters)
        {
            return XpsHolderProvider.ReadAcquisitionParameters(parametersNode, masterParameters);
        }
    }
}
