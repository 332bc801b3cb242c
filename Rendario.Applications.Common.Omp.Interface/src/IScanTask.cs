/*
 * Declares a scan task: a disposable server task with state queries, a state-changed event, a scan
 * transformation, and a list of alternating scans built from scan parameters.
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
    public partial interface IScanTask : IServerTask, System.IDisposable
    {
        event EventHandler<Rendario.EventArgs<ScanState>> ScanStateChanged;
        IScanningDetectorContexts ScanningDetectorContexts { get; }
        TransformationMatrix2D GetScanTransformation();
        void SetScanTransformation(TransformationMatrix2D transformation);
        void Synchronize();
        void Continue();
        /// <summary>
        /// Four separate state queries; ScanStateChanged reports state changes without polling.
        /// </summary>
        bool IsIdle();
        bool IsRunning();
        bool IsWaiting();
        bool IsStopping();
        /// <summary>
        /// Pairs with ClearAlternatingScans and IsAlternatingScanSupported, which callers can check
        /// first; ActiveAlternatingScan reads the current one.
        /// </summary>
        void AddAlternatingScan(IScanParameters scanParameters);
        void ClearAlternatingScans();
        IScanParameters ActiveAlternatingScan { get; }
        bool IsAlternatingScanSupported { get; }
    }
}
