/*
 * Describes one batch position as a data contract read and written by DataContractSerializer. It
 * holds a name and comment, defocus, stage coordinates, status, operating mode, tilt axis angle,
 * four template areas, a list of extra exposure areas and flags. IExtensibleDataObject keeps
 * elements this contract does not know, so loading and saving a document does not drop them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    [DataContract(Namespace = DataContractConstants.BatchPositionsListNamespace, Name = DataContractConstants.BatchPositionParameters)]
    public class BatchPositionParameters : IBatchPositionParameters, IExtensibleDataObject
    {
        #region Public Properties

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public double Defocus { get; set; }

        [DataMember]
        public double StagePositionX { get; set; }

        [DataMember]
        public double StagePositionY { get; set; }

        [DataMember]
        public double StagePositionZ { get; set; }

        [DataMember]
        public double StagePositionA { get; set; }

        [DataMember]
        public BatchPositionStatus BatchPositionStatus { get; set; }

        [DataMember]
        public OperatingMode OperatingMode { get; set; }

        [DataMember]
        public double TiltAxisAngleInDegrees { get; set; }

        [DataMember]
        public TemplateAreaParameters ExposureTemplateAreaParameters { get; set; }

        [DataMember]
        public TemplateAreaParameters TrackingTemplateAreaParameters { get; set; }

        [DataMember]
        public TemplateAreaParameters FocusTemplateAreaParameters { get; set; }

        [DataMember]
        public TemplateAreaParameters ConditionTemplateAreaParameters { get; set; }

        /// <summary>
        /// The serializer does not run constructors, so this stays null when the element is absent
        /// from the document.
        /// </summary>
        [DataMember]
        public List<ExposureTemplateAreaParameters> AdditionalExposureTemplateAreas { get; set; }

        /// <summary>
        /// Members without an Order are written first in alphabetical order, so this member always
        /// comes after all of them in the XML.
        /// </summary>
        [DataMember(Order = 1)]
        public bool UsePhasePlate { get; set; }

        [DataMember]
        public bool LowDoseEnabled { get; set; }

        [DataMember]
        public string OverviewImageName { get; set; }
 
        #endregion

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
