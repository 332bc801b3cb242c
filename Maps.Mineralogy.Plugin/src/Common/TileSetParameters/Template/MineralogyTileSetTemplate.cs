/*
 * Pairs the identifier of a SEM tile set template with the mineralogy parameters to use with it,
 * in a form the data contract serialiser can write and read back.
 */
using System;
using System.Runtime.Serialization;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Template
{
    /// <summary>
    /// The parameters field is typed by interface, so the serialiser needs these concrete types
    /// listed to recognise them when reading.
    /// </summary>
    [KnownType(typeof(MineralogyTileSetParameters))]
    [KnownType(typeof(MineralogyAcquisitionParameters))]
    [KnownType(typeof(BSESearchRange))]
    [KnownType(typeof(BSESearchParameters))]
    [KnownType(typeof(MineralogyProcessingParameters))]
    [KnownType(typeof(MineralogyReportingParameters))]
    [DataContract(IsReference = true)]
    [Serializable]
    public class MineralogyTileSetTemplate : IMineralogyTileSetTemplate
    {
        [DataMember]
        private Guid semTileSetTemplateId;
        [DataMember]
        private IMineralogyTileSetParameters tileSetParameters;

        public Guid SemTileSetTemplateId
        {
            get { return semTileSetTemplateId; }
            set { semTileSetTemplateId = value; }
        }

        public IMineralogyTileSetParameters TileSetParameters
        {
            get { return tileSetParameters; }
            set { tileSetParameters = value; }
        }
    }
}
