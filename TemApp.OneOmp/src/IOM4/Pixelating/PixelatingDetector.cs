/*
 * Wraps a COM scan-synchronizable object as an optical-image detector by querying it, through As,
 * for the other interfaces each member needs: detector control, operational status, identification
 * and acquisition factory. Name and CommercialName are cached through CacheProperty. Operational
 * status and its reason are read live on each access. CreateContext asks the factory for a
 * synchronized acquisition-with-recording mode and wraps the result as a scanning context.
 */
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.IOM4.Scanning;

namespace TemApp.OneOmp.IOM4.Pixelating
{
    public class PixelatingDetector : PixelatingDetectorBase<IomAcquisitionScanRCW.IScanSynchronizable>
    {
        /// <summary>
        /// Both interface views are re-queried from the wrapped object on every access instead of
        /// being stored once; the status members below treat a null view as the interface being
        /// absent.
        /// </summary>
        private IomAcquisitionCoreRCW.IDetector2 IOMDetector2 => IOMScanSynchronizable.As<IomAcquisitionCoreRCW.IDetector2>();
        private Iom4AcquisitionRCW.IOperationalStatus IOMOperationalStatus => IOMScanSynchronizable.As<Iom4AcquisitionRCW.IOperationalStatus>();
        /// <summary>
        /// The GUID of the recording acquisition interface type is the key that CreateContext
        /// passes to the factory to pick the acquisition mode.
        /// </summary>
        private Guid AcquisitionMode { get; } = typeof(Iom4AcquisitionRCW.ISynchronizedAcquisitionWithRecording).GUID;

        public PixelatingDetector(IDisposeStack disposeStack, IomAcquisitionScanRCW.IScanSynchronizable iomScanSynchronizable) : base(disposeStack, iomScanSynchronizable)
        {
        }

        protected override Rendario.Applications.Common.Omp.Interface.Detector Id => Rendario.Applications.Common.Omp.Interface.Detector.CompleteInterface2;
        protected override Rendario.Applications.Common.Omp.Interface.DetectorType Type => Rendario.Applications.Common.Omp.Interface.DetectorType.OpticalImage;

        protected override string Name => CacheProperty(() => IOMScanSynchronizable.As<IomAcquisitionCoreRCW.IDetector2>().Name, nameof(Name));

        /// <summary>
        /// When the identification interface is missing, or it gives no commercial name, the
        /// detector Name is used instead.
        /// </summary>
        protected override string CommercialName => CacheProperty(() => IOMScanSynchronizable.As<IomAcquisitionCoreRCW.IDetectorIdentification>()?.CommercialName ?? Name, nameof(CommercialName));

        /// <summary>
        /// A detector that does not expose operational status counts as operational.
        /// </summary>
        protected override bool Operational => IOMOperationalStatus?.IsOperational.operational ?? true;

        protected override string NotOperationalReason
        {
            get
            {
                if (IOMOperationalStatus == null)
                {
                    return string.Empty;
                }

                // Reading the status once means the flag and the description come from the same
                // snapshot.
                var status = IOMOperationalStatus.IsOperational;
                return status.operational ? string.Empty : status.notOperationalCauseDescription;
            }
        }

        protected override void Enable()
        {
            IOMDetector2.EnableWhenNeeded();
        }

        protected override void Disable()
        {
            IOMDetector2.DisableWhenNeeded();
        }

        protected override Rendario.Applications.Common.Omp.Interface.IScanningDetectorContext CreateContext()
        {
            Iom4AcquisitionRCW.ISynchronizedAcquisitionFactory factory = IOMScanSynchronizable.As<Iom4AcquisitionRCW.ISynchronizedAcquisitionFactory>();
            // The returned mode object is then queried for the scanning-context interface, and
            // that view is wrapped.
            var context = factory.CreateAcquisitionMode(AcquisitionMode);
            return new ScanningDetectorContext(context.As<IomAcquisitionScanRCW.IScanningDetectorContext>(), true);
        }
    }
}
