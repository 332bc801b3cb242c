/*
 * Binds the generic batch writer to GrainElementQuant entities through
 * GrainElementQuantWriterObject; the base class does all the work.
 */
using System.Data;
using Welteren.BasicTypes.Models.Particles;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchGrainElementQuantWriter
        :  BatchEntityWriterBase<GrainElementQuantWriterObject, GrainElementQuant>
    {
        #region Constructors

        public BatchGrainElementQuantWriter(IXRayDbContext dbContext, IDbTransaction transaction)
            : base(dbContext, transaction)
        {  
        }

        #endregion
    }
}
