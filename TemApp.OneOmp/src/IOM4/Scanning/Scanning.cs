/*
 * Adapts an IOM scan task to the application's scan-task base. Most overrides forward directly to
 * IOMServerTask, and each state query compares its ScanState with one IOM value. The constructor
 * builds the detector-context wrapper and subscribes to scan-state events, forwarding each change
 * through RaiseScanStateChanged. Alternating scans keep a local map keyed by position in the IOM
 * scan collection, so the server's active index can be turned back into the caller's parameter
 * object. Every alternating-scan member first passes a support check. UnAvailableScan is a
 * singleton IScan that reports itself unavailable and throws NotSupportedException from every
 * other member.
 */
#region

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Scanning;
using IomAcquisitionScanRCW;
using Sky.Rpc;
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.Interfaces;
using IResolution = Rendario.Applications.Common.Omp.Interface.IResolution;
using IScanParameters = Rendario.Applications.Common.Omp.Interface.IScanParameters;
using IScanTask = IomAcquisitionScanRCW.IScanTask;
using IScan = Rendario.Applications.Common.Omp.Interface.IScan;
using ScanState = IomAcquisitionScanRCW.ScanState;

#endregion

namespace TemApp.OneOmp.IOM4.Scanning
{
    public class ScanTask : ScanTaskBase<IScanTask>
    {
        private IAlternatingScanAcquisition2 IOMAlternatingScan =>
            CacheProperty(() => IOMServerTask.As<IAlternatingScanAcquisition2>());

        public ScanTask(IPlatformAccess platformAccess, IScanTask iomScanTask, bool releaseTask)
            : base(platformAccess, iomScanTask, releaseTask)
        {
            ScanningDetectorContexts = new ScanningDetectorContexts(DisposeStack, PlatformAccess,
                IOMServerTask.ScanningDetectorContexts);

            // ThrowWhenNull makes construction fail when the task lacks the events interface, so a
            // ScanTask is never created without state-change forwarding.
            var events = IOMServerTask.As<IScanTaskEvents_Event>()
                .ThrowWhenNull("IOMIScanTaskEvents");

            SubscribeToEvents(events);
        }

        private void SubscribeToEvents(IScanTaskEvents_Event? events)
        {
            // The disposable returned by Associate is pushed onto DisposeStack, which ties
            // detaching the handler to the stack's disposal.
            DisposeStack.Push(events.Associate(
                x => x.ScanStateChanged += OnScanStateChanged,
                x => x.ScanStateChanged -= OnScanStateChanged));
        }

        private void OnScanStateChanged(ScanState scanState)
        {
            RaiseScanStateChanged(scanState);
        }


        protected override IScanningDetectorContexts ScanningDetectorContexts { get; }

        protected override void Wait()
        {
            IOMServerTask.Wait();
        }

        protected override void Start()
        {
            IOMServerTask.Start();
        }

        protected override void Abort()
        {
            IOMServerTask.Abort();
        }

        protected override bool IsStopping()
        {
            // Each state test matches one exact IOM state, so at most one of IsStopping, IsIdle,
            // IsRunning and IsWaiting is true at a time.
            return IOMServerTask.ScanState == ScanState.eSCANSTATE_STOPPING;
        }

        protected override void SetScanPattern(IPattern pattern)
        {
            IOMServerTask.SetScanPattern(pattern);
        }

        protected override void SetEndPosition(ScanPosition endPosition)
        {
            IOMServerTask.SetEndPosition(endPosition);
        }


        protected override Rendario.Common.gen.TransformationMatrix2D GetScanTransformation()
        {
            return IOMServerTask.GetScanTransformation();
        }

        protected override void SetScanTransformation(Rendario.Common.gen.TransformationMatrix2D transformation)
        {
            IOMServerTask.SetScanTransformation(transformation);
        }

        protected override void Synchronize()
        {
            IOMServerTask.Synchronize();
        }

        protected override void Continue()
        {
            // Continue is forwarded only in the waiting state; in any other state it logs the
            // current state and returns without throwing, so the caller gets no error signal.
            if (IsWaiting())
            {
                IOMServerTask.Continue();
            }
            else
            {
                Log.Developer2.Information(
                    $"{nameof(ScanTask)} is not in waiting state. Not calling {nameof(Continue)}. State: {IOMServerTask.ScanState}");
            }
        }

        protected override bool IsIdle()
        {
            return IOMServerTask.ScanState == ScanState.eSCANSTATE_IDLE;
        }

        protected override bool IsRunning()
        {
            return IOMServerTask.ScanState == ScanState.eSCANSTATE_RUNNING;
        }

        protected override bool IsWaiting()
        {
            return IOMServerTask.ScanState == ScanState.eSCANSTATE_WAITING;
        }

        protected override void AddAlternatingScan(IScanParameters scanParameters)
        {
            // The explicit cast below throws InvalidCastException if the parameters' IOMSource is
            // not an IOM scan-parameters object.
            CheckAlternatingScanSupport();

            var collection = IOMAlternatingScan.GetScans();

            // The collection is assigned a copy of the actual scan parameter.
            // The index is based on the position within the collection.
            // For this reason ActiveAlternatingScan must also return a copy of the scan parameter from within the
            // collection. IOMAlternatingScan.GetActiveScanIndex is 0 based, so no need to subtract 1.
            collection.Add((IomAcquisitionScanRCW.IScanParameters)scanParameters.IOMSource);
            // The key is the new item's position: if the collection already held two scans, the
            // new one sits at index 2 and is stored under key 2. The local map and the server
            // collection must therefore grow and clear together, or keys and positions drift
            // apart.
            var index = collection.Count - 1;
            AlternatingScans.Add(index, scanParameters);
        }

        protected override void ClearAlternatingScans()
        {
            CheckAlternatingScanSupport();

            // Both sides are cleared, so the next AddAlternatingScan starts again at index 0.
            AlternatingScans.Clear();

            var collection = IOMAlternatingScan.GetScans();
            collection.Clear();
        }

        protected override IScanParameters ActiveAlternatingScan
        {
            get
            {
                CheckAlternatingScanSupport();
                // Maps the server's zero-based active index back to the caller's object, returning
                // the same instance that was passed to AddAlternatingScan rather than the server's
                // copy.
                return AlternatingScans[IOMAlternatingScan.GetActiveScanIndex()];
            }
        }

        protected override bool IsAlternatingScanSupported =>
            CacheProperty(() =>
            {
                // Support is probed by calling GetScans, not just by testing the interface, so a
                // server that exposes the interface but fails on use is treated as unsupported.
                // The result goes through CacheProperty.
                try
                {
                    if (IOMAlternatingScan is null)
                    {
                        return false;
                    }

                    IOMAlternatingScan.GetScans();
                    return true;
                }
                catch (Exception ex)
                {
                    // Logs the failure with the full exception and turns it into false, so the
                    // probe itself never throws.
                    Log.Developer2.Error(
                        "Accessing IOMAlternatingScan failed, " +
                        $"disabling support for Alternating Scan Acquisition.{Environment.NewLine}{ex}");
                    return false;
                }
            });


        private void CheckAlternatingScanSupport()
        {
            if (!IsAlternatingScanSupported)
            {
                // This guard makes every alternating-scan member throw NotSupportedException
                // before it touches IOMAlternatingScan.
                throw new NotSupportedException("Alternating scan acquisition is not supported.");
            }
        }
    }


    /// <summary>
    ///     Encapsulates the duality of not having the resources required or discovered to provide scanning.
    ///     <para>
    ///         This includes the optionality of the manufacturer/implementation not providing resources that
    ///         may not be deployable to all platforms, including the ability to detect or otherwise eliminate this scenario.
    ///     </para>
    /// </summary>
    public sealed class UnAvailableScan : IScan
    {
        /// <summary>
        /// The private constructor limits the class to the single shared Instance.
        /// </summary>
        private UnAvailableScan()
        {
        }

        public static IScan Instance { get; } = new UnAvailableScan();

        private const string NotAvailable = "Scan is not available";

        /// <summary>
        /// IsAvailable is the only member that does not throw, so callers check it before using
        /// anything else. The members are explicit implementations and can be reached only through
        /// an IScan reference.
        /// </summary>
        bool IScan.IsAvailable =>
            false;

        double IScan.GetFrameTime(double dwellTime, global::System.Drawing.Size size)
        {
            throw new NotSupportedException(NotAvailable);
        }

        double IScan.GetFrameTime(IPattern pattern)
        {
            throw new NotSupportedException(NotAvailable);
        }

        void IScan.SetBeamIdlePosition(float x, float y)
        {
            throw new NotSupportedException(NotAvailable);
        }

        global::System.Drawing.SizeF IScan.GetBeamIdlePosition()
        {
            throw new NotSupportedException(NotAvailable);
        }

        Rendario.Applications.Common.Omp.Interface.IScanTask IScan.CreateTask()
        {
            throw new NotSupportedException(NotAvailable);
        }

        /// <summary>
        /// Even this boolean query throws instead of returning false, so IsAvailable must be
        /// checked first.
        /// </summary>
        bool IScan.IsAlternatingScanSupported => throw new NotSupportedException(NotAvailable);

        IScanParameters IScan.CreateScanParameters()
        {
            throw new NotSupportedException(NotAvailable);
        }

        Rendario.Common.gen.ITransformationMatrix2D IScan.GetScanRange()
        {
            throw new NotSupportedException(NotAvailable);
        }

        Rendario.Applications.Common.Types.RangeData<double> IScan.GetDwellTimeRange()
        {
            throw new NotSupportedException(NotAvailable);
        }

        IResolution[] IScan.GetSupportedScanningResolutions()
        {
            throw new NotSupportedException(NotAvailable);
        }
    }
}
