/*
 * Extends a detector with Edx controls: enable and disable, insert and retract with an insertion
 * state, availability and retractability flags, and a factory for Edx tasks. It also lists the
 * dispersions, shaping times and bin counts the detector offers.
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
    public interface IEdxDetector : IDetector
    {
        IEdxTask CreateTask();
        void Disable();
        void Enable();
        DetectorInsertionState InsertionState { get; }
        void Insert();
        bool IsAvailable { get; }
        bool IsEnabled { get; }
        bool IsRetractable { get; }
        void Retract();
        /// <summary>
        /// Each array matches by type a setter on IEdxDetectorContext: Dispersion and ShapingTime
        /// as doubles, BinCount as int.
        /// </summary>
        double[] Dispersions { get; }
        double[] ShapingTimes { get; }
        int[] BinCounts { get; }
    }
}
