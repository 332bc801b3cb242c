/*
 * Data contract for one template area of a batch position: an optional X and Y position and the
 * area type, which, unlike in the exposure area variant, is stored in the XML.
 */
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    [DataContract(Namespace = DataContractConstants.BatchPositionsListNamespace, Name = DataContractConstants.TemplateAreaParameters)]
    public class TemplateAreaParameters : ITemplateAreaParameters, IExtensibleDataObject
    {
        #region Public Properties

        [DataMember]
        public double? PositionX { get; set; }

        [DataMember]
        public double? PositionY { get; set; }

        [DataMember]
        public TemplateAreaTypeCommon TemplateAreaType { get; set; }

        #endregion

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
