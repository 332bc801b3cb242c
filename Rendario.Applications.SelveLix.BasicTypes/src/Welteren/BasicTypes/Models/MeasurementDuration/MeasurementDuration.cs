using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welteren.BasicTypes.Models.MeasurementDuration
{
    /// <summary>
    /// Mapped to a view, so instances are read only. The protected setters exist only for
    /// materialization.
    /// </summary>
    [Table("MeasurementDurationView")]
    public class MeasurementDuration
    {
        protected MeasurementDuration()
        {
        }

        public virtual Guid Id { get; protected set; }

        /// <summary>
        /// This is the length of the longest acquisition phase.
        /// </summary>
        public double AcquisitionDurationSeconds { get; protected set; }
    }
}
