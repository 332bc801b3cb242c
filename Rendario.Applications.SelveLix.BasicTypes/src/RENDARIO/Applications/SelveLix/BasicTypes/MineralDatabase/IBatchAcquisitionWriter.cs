/*
 * Queues measured points together with their quantified elements for batched writing and offers
 * Rollback. The owner must dispose the writer.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public interface IBatchAcquisitionWriter : IDisposable
    {
        void EnqueueData(IEnumerable<MeasuredPoint> measuredPoints, IEnumerable<QuantifiedElement> quantifiedElements);

        void Rollback();
    }
}
