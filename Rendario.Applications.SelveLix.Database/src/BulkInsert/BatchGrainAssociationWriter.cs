/*
 * Binds the generic batch writer to GrainAssociation entities through
 * GrainAssociationWriterObject; all insert behaviour comes from the base class.
 */
using System.Data;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchGrainAssociationWriter : BatchEntityWriterBase<GrainAssociationWriterObject, GrainAssociation>
    { 
        #region Constructors
        public BatchGrainAssociationWriter(IXRayDbContext dbContext, IDbTransaction externalTransaction) : base(dbContext, externalTransaction) { }
        #endregion
    }
}
