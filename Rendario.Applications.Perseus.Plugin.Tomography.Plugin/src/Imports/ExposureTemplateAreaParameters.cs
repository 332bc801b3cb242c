/*
 * Data contract for an additional exposure area in a batch position: an optional position,
 * defocus, name and comment.
 */
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    [DataContract(Namespace = DataContractConstants.BatchPositionsListNamespace, Name = DataContractConstants.ExposureTemplateAreaParameters)]
    public class ExposureTemplateAreaParameters : IExposureTemplateAreaParameters, IExtensibleDataObject
    {
        #region Public Properties

        /// <summary>
        /// Nullable, so a value missing from the XML loads as null rather than zero.
        /// </summary>
        [DataMember]
        public double? PositionX { get; set; }

        [DataMember]
        public double? PositionY { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public double? Defocus { get; set; }

        #endregion

        #region IExposureTemplateAreaParameters Interface Implementation

        /// <summary>
        /// Not a DataMember: the getter always reports an exposure area and the setter discards any
        /// value, so the type can be neither changed nor stored.
        /// </summary>
        public TemplateAreaTypeCommon TemplateAreaType
        {
            get => TemplateAreaTypeCommon.T_ExposureArea;

            set { }
        }

        #endregion

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
