/*
 * Maps a GrainAssociation onto the GrainAssociations table as four columns: three Guid identifiers
 * and a Double length.
 */
using System.Collections.Generic;
using System.Data;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class GrainAssociationWriterObject : BatchEntityWriterObject<GrainAssociation>
    {
        #region Public properties and functions
        public string TableName => "GrainAssociations";
        public IEnumerable<BatchedInsertField<GrainAssociation>> FieldDefinitions => Parameters;
        #endregion

        #region Public members

        /// <summary>
        /// Entry order sets both the parameter order and the value order of the insert. Column
        /// names come from the property names through nameof, so they must match the table's
        /// columns.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<GrainAssociation>> Parameters = new[]
        {
            new BatchedInsertField<GrainAssociation>(nameof(GrainAssociation.Id), DbType.Guid, g => g.Id),
            new BatchedInsertField<GrainAssociation>(nameof(GrainAssociation.GrainId), DbType.Guid, g => g.GrainId),
            new BatchedInsertField<GrainAssociation>(nameof(GrainAssociation.AssociatedGrainId), DbType.Guid, g => g.AssociatedGrainId),
            new BatchedInsertField<GrainAssociation>(nameof(GrainAssociation.AssociationLength), DbType.Double, g => g.AssociationLength),
        };
        #endregion
    }
}
