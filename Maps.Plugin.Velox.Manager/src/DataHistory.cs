/*
 * Wraps datasets in a data-contract snapshot that the history manager writes to and reads back
 * from its XML file.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Maps.Plugin.Velox.Manager.Interfaces;
using Maps.Plugin.Velox.Manager.Models;

namespace Maps.Plugin.Velox.Manager
{
    [DataContract(IsReference = true)]
    [System.Serializable]
    public class DataHistory
    {
        public DataHistory(List<IVeloxDataset> data)
        {
            DataSets = new List<VeloxDataset>();

            // A null list yields an empty DataSets, never a null one.
            if (null != data)
            {
                foreach (IVeloxDataset dataset in data)
                {
                    DataSets.Add(new VeloxDataset(dataset));
                }
            }
        }

        /// <summary>
        /// On deserialization the serializer fills this directly, without running the constructor.
        /// </summary>
        [DataMember]
        public List<VeloxDataset> DataSets { get; private set; }
    }
}
