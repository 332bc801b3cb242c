/*
 * Pairs a compositional range id with its pixel area.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    public interface IModalMinRecord
    {
        Guid CompositionalRangeId { get; }
        double PixelArea { get; }
    }
}
