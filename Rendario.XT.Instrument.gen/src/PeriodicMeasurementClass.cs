/*
 * Wraps a COM periodic measurement whose only method here is Clear. Its events surface through the
 * _Event interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface((short) 0), Guid("4306C150-7926-4DA9-814C-E92B87240FA1"), ComSourceInterfaces("Rendario.XT.Instrument.gen.IPeriodicMeasurementEvents\0\0")]
    public partial class PeriodicMeasurementClass : IPeriodicMeasurement, PeriodicMeasurement, IPeriodicMeasurementEvents_Event
    {
        public virtual extern void Clear();
    }
}
