/*
 * Declares the batch writer for ParticleFragment entities, with ParticleFragmentWriterObject
 * supplying the column layout; it only forwards the context and transaction to the base class.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class BatchParticleFragmentWriter : BatchEntityWriterBase<ParticleFragmentWriterObject, ParticleFragment>
    {
        public BatchParticleFragmentWriter(IXRayDbContext dbContext, IDbTransaction transaction) : base(dbContext, transaction)
        {
        }
    }
}
