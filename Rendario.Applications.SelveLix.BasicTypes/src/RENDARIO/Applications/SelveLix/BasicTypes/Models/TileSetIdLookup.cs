/*
 * Maps an external Guid to a tile set id. ExternalId is the key, so each external id resolves to
 * one tile set, while several external ids may share a tile set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("TileSetIdLookup")]
    public class TileSetIdLookup
    {
        [Key]
        public virtual Guid ExternalId { get; protected set; }

        public virtual Guid TileSet_Id { get; protected set; }

        [Obsolete]
        protected TileSetIdLookup()
        {
        }

        public TileSetIdLookup(Guid externalId, Guid measurementId)
        {
            ExternalId = externalId;
            TileSet_Id = measurementId;
        }
    }
}
