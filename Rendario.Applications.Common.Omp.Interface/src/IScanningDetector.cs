/*
 * Declares a scanning detector with gain and offset control, enable and disable, insertion and
 * retraction, settling, and creation of disposable detector contexts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IScanningDetector : IDetector
    {
        Double Gain { get; set; }
        /// <summary>
        /// Gain and offset ranges come both as out-parameter pairs and as RangeData objects.
        /// </summary>
        void GetGainRange(out Double min, out Double max);
        RangeData<Double> GetGainRange();
        Double Offset { get; set; }
        OffsetMode OffsetMode { get; }
        RangeData<Double> CollectionAngleRange { get; }
        void GetOffsetRange(out Double min, out Double max);
        RangeData<Double> GetOffsetRange();
        void Enable();
        void Disable();
        void Insert();
        /// <summary>
        /// BeginInsert and WaitInsert form a start-then-wait pair alongside the single Insert call.
        /// </summary>
        void BeginInsert();
        void WaitInsert();
        void WaitForSettling();
        void Retract();
        /// <summary>
        /// A flag callers can check before calling Retract.
        /// </summary>
        Boolean IsRetractable { get; }
        DetectorInsertionState InsertionState { get; }
        /// <summary>
        /// The returned context is IDisposable, and the caller disposes it.
        /// </summary>
        IScanningDetectorContext CreateContext();
    }
}
