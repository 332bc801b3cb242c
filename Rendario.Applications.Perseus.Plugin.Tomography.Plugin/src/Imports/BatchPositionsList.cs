/*
 * Root data contract holding the list of batch positions; unknown elements are kept in
 * ExtensionData when a document is loaded and saved again.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    [DataContract(Namespace = DataContractConstants.BatchPositionsListNamespace, Name = DataContractConstants.BatchPositionsList)]
    public class BatchPositionsList : IBatchPositionsList, IExtensibleDataObject
    {
        #region Public Properties

        [DataMember]
        public List<BatchPositionParameters> BatchPositions { get; set; }

        /// <summary>
        /// Has no DataMember, so it is never serialized and is null after loading.
        /// </summary>
        public string IdentityKey { get; set; }

        #endregion
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
