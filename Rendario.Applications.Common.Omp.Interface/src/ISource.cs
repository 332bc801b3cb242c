/*
 * Declares the electron source: high voltage with its state, range and fixed values, emission and
 * conditioning, flashover recovery, and field-emission and monochromator sub-objects. Events
 * report changes to voltage, voltage state and flashover recovery.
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
    public interface ISource
    {
        /// <summary>
        /// Plain EventArgs carry no value, so handlers read HighVoltage, HVState or
        /// IsRecoveringFromFlashover after the event.
        /// </summary>
        event EventHandler<EventArgs> HighVoltageChanged;
        event EventHandler<EventArgs> HighVoltageStateChanged;
        event EventHandler<EventArgs> RecoveringFromFlashoverChanged;
        object IOMSource { get; }
        double HighVoltage { get; set; }
        HighVoltageState HVState { get; }
        bool IsHTEnabled { get; }
        double LastMeasuredEmissionCurrent { get; }
        double LastMeasuredHighVoltage { get; }
        ConditioningState Conditioning { get; set; }
        IFieldEmissionSource FieldEmissionSource { get; }
        SourceType Type { get; }
        bool Emission { get; set; }
        bool IsRecoveringFromFlashover { get; }
        IMonochromator Monochromator { get; }
        /// <summary>
        /// Limits come back as two out parameters, while fixed values and fixed free steps come
        /// back as arrays.
        /// </summary>
        void GetHighVoltageRange(out double minimum, out double maximum);
        double[] GetHighVoltageFixedValues();
        double[] GetHighVoltageFixedFreeSteps();
        void HighVoltageOff();
        void HighVoltageOn();
        /// <summary>
        /// Unlike LastMeasuredHighVoltage, this is a method that returns a measurement.
        /// </summary>
        double MeasureHighVoltage();
    }
}
