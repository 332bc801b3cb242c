/*
 * DataContract record for one maps mineralogy acquisition: its relative data folder, tile set id
 * and tile set name; FileExtension is the suffix for files holding it.
 */
using System.Runtime.Serialization;

namespace Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData
{
    [DataContract]
    public class MapsMineralogyData
    {
        public MapsMineralogyData()
        {
            
        }

        public static string FileExtension = ".MapsMinData";


        [DataMember]
        public string AcquisitionDataFolder { get; set; }
        [DataMember]
        public System.Guid TileSetId { get; set; }
        [DataMember]
        public string TileSetName { get; set; }
    }
}
