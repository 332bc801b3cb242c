using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Scanning;

namespace TemApp.OneOmp.Base {
    /// <summary>
    /// Base class featuring core Scan behaviours shared by OneOmp adaptors
    /// </summary>
    public abstract class ScanBase<TIOMIScan> : CacheableModel, IScan where TIOMIScan : class {

        /// <summary>
        /// Requires non-null platform access, instrument and device scan object, and throws naming
        /// the parameter otherwise. The pattern factory may be null: a local one is created in its
        /// place and pushed on the dispose stack, so its lifetime is tied to this instance.
        /// </summary>
        protected ScanBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
                           TIOMIScan iomScan, IPatternFactory patternFactory) : base(disposeStack) {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMScan = iomScan.ThrowWhenNull(nameof(iomScan));
            // A caller-supplied factory is used as given and is not pushed on the dispose stack
            // here, so whoever supplies it keeps ownership.
            PatternFactory = patternFactory ?? DisposeStack.PushLocalInstance(this, _ => new PatternFactoryClass()).Object;
        }

        /// <summary>
        /// Device-specific hooks. The explicit IScan members below call these inside COMUtils.Try,
        /// so an implementation can let its own failures escape and callers see an
        /// AcquisitionException named after the operation.
        /// </summary>
        protected abstract double GetFrameTime(double dwellTime, Size size);
        protected abstract double GetFrameTime(IPattern pattern);
        protected abstract void SetBeamIdlePosition(float x, float y);
        protected abstract SizeF GetBeamIdlePosition();
        protected abstract IScanTask CreateTask();
        protected abstract Boolean IsAlternatingScanSupported { get; }
        protected abstract IScanParameters CreateScanParameters();
        protected abstract ITransformationMatrix2D GetScanRange();
        protected abstract RangeData<Double> GetDwellTimeRange();
        protected abstract IEnumerable<IResolution> GetSupportedScanningResolutions();

        protected IPatternFactory PatternFactory { get; }
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIScan IOMScan { get; }


        /// <summary>
        /// Builds a raster pattern after checking the dwell time against the range reported by the
        /// device at call time. Both bounds are inclusive, so a dwell time equal to the minimum or
        /// maximum is accepted.
        /// </summary>
        protected RasterScan GetRasterScan(Double dwellTime, Size rasterSize) {
            // The converted size is disposed when the block ends, after the factory has been
            // handed it.
            using (var size2D = rasterSize.ToSize2DInt()) {
                var range = GetDwellTimeRange();
                // This check runs outside COMUtils.Try, so a failure while reading the range
                // reaches the caller as thrown by GetDwellTimeRange, without the operation-name
                // wrapping.
                if (dwellTime < range.Minimum || dwellTime > range.Maximum) {
                    // The message carries no values; a caller that needs the allowed range has to
                    // ask GetDwellTimeRange.
                    throw new AcquisitionException("Dwell time out of range.");
                }
                return PatternFactory.CreateRaster(size2D.Object, dwellTime);
            }
        }


        /// <summary>
        /// Always reports available, whatever the state of the device.
        /// </summary>
        Boolean IScan.IsAvailable { get { return true; } }


        /// <summary>
        /// Gets the total time, in seconds, for the current scan resolution.
        /// </summary>
        /// <param name="dwellTime">Time that the beam spends at each pixel of the scan pattern.</param>
        /// <param name="size">The size of the scan pattern.</param>
        /// <returns>The total time, in seconds, of the current scan resolution.</returns>
        /// <remarks>
        /// This function gets the length of a frame based on the "slow" scan frequency.
        /// </remarks>
        Double IScan.GetFrameTime(Double dwellTime, Size size) {
            // Failures are rethrown as AcquisitionException, with the message rewritten to name
            // GetFrameTime.
            return COMUtils.Try<Double>(() => { return this.GetFrameTime(dwellTime, size); },
                                        typeof(AcquisitionException),
                                        x => ErrorCodes.OverrideCOMMessage(x, nameof(GetFrameTime)));
        }

        /// <summary>
        /// Gets the timing attributes of the scan pattern to be used (or currently in use) for scanning.
        /// </summary>
        /// <param name="pattern">The scan pattern to be used (or is currently in use) for scanning.</param>
        /// <returns>The total time, in seconds, of the considered pattern.</returns>
        Double IScan.GetFrameTime(IPattern pattern) {
            // Both overloads report errors under the same operation name, so the message does not
            // say which one failed.
            return COMUtils.Try<Double>(() => { return this.GetFrameTime(pattern); },
                                        typeof(AcquisitionException),
                                        x => ErrorCodes.OverrideCOMMessage(x, nameof(GetFrameTime)));
        }

        /// <summary>
        /// Move the beam to its idle position. When it is scanning it means the beam will get blanked outside of the scan area.
        /// </summary>
        /// <param name="x">The X coordinate of the beam within the global scan area.
        /// Valid X coordinates are 0 to 1. Negative (-1) or values higher than one will put the beam out of the scan area. Specially the X = -1 will blank the beam during the entire scan.</param>
        /// <param name="y">The Y coordinate of the beam within the global scan area.
        /// Valid Y coordinates are 0 to 1. Negative (-1) or values higher than one will put the beam out of the scan area.</param>
        void IScan.SetBeamIdlePosition(Single x, Single y) {
            // Unlike the other members, the error message here is built from the requested
            // coordinates rather than from the failure, so it shows the values that were rejected.
            COMUtils.Try(() => { this.SetBeamIdlePosition(x, y); return; },
                         typeof(AcquisitionException),
                         _ => String.Format("Cannot set beam to idle position ({0},{1}).", x, y));
        }

        /// <summary>
        /// Gets the idle beam position.
        /// </summary>
        /// <remarks>
        /// Return values ranging from 0 to 1 where 0.5 is the center or
        /// the position set by SetBeamIdlePosition if it is outside the bounds 0 to 1.
        /// </remarks>
        /// <returns>The idle beam position in the range from 0 to 1.</returns>
        SizeF IScan.GetBeamIdlePosition() {
            // The method group passes straight to the device hook, with no wrapping lambda needed.
            return COMUtils.Try<SizeF>(GetBeamIdlePosition,
                                       typeof(AcquisitionException),
                                       x => ErrorCodes.OverrideCOMMessage(x, nameof(GetBeamIdlePosition)));
        }

        /// <summary>
        /// Gets the scan task instance to use when performing calibration tasks.
        /// </summary>
        /// <returns>The scan task instance to use while calibrating</returns>
        /// <remarks>
        /// The scan task's DwellTime, PixelTime, Size and IsSubReducedArea must be set before using this task, for those cases where these
        /// properties are relevant. 
        /// </remarks>
        IScanTask IScan.CreateTask() {
            // A task is created on every call; callers must set the relevant task properties
            // before use.
            return COMUtils.Try<IScanTask>(CreateTask,
                                           typeof(AcquisitionException),
                                           x => ErrorCodes.OverrideCOMMessage(x, nameof(CreateTask)));
        }

        /// <summary>
        /// Query whether the internal scanning system supports alternating scan.
        /// </summary>
        Boolean IScan.IsAlternatingScanSupported {
            // Read through the wrapper on each access, so a device failure while querying support
            // becomes an AcquisitionException.
            get { return COMUtils.Try<Boolean>(() => { return IsAlternatingScanSupported; },
                                               typeof(AcquisitionException),
                                               x => ErrorCodes.OverrideCOMMessage(x, nameof(IsAlternatingScanSupported))); }
        }

        /// <summary>
        /// Gets an empty instance of scan parameters.
        /// </summary>
        /// <returns>An empty instance of scan parameters.</returns>
        /// <remarks>
        /// This technique are always supported and the actual validation of the parameters should be done with the ValidateScan method which can
        /// support taking into account the extended resolution scan modes.
        /// </remarks>
        IScanParameters IScan.CreateScanParameters() {
            // Returns whatever the device hook creates, with errors named after
            // CreateScanParameters.
            return COMUtils.Try<IScanParameters>(CreateScanParameters,
                                                 typeof(AcquisitionException),
                                                 x => ErrorCodes.OverrideCOMMessage(x, nameof(CreateScanParameters)));
        }

        /// <summary>
        /// Gets the totally supported scanning range.
        /// </summary>
        /// <returns>The totally supported scanning range.</returns>
        /// <remarks>
        /// This is based on the current source to sample (scan coil) system distance. 
        /// </remarks>
        ITransformationMatrix2D IScan.GetScanRange() {
            // Errors are named after GetScanRange.
            return COMUtils.Try<ITransformationMatrix2D>(GetScanRange,
                                                         typeof(AcquisitionException),
                                                         x => ErrorCodes.OverrideCOMMessage(x, nameof(GetScanRange)));
        }
        
        /// <summary>
        /// Gets the dwell time range available in the current scanning conditions.
        /// </summary>
        /// <returns>The dwell time range available in the current scanning conditions.</returns>
        RangeData<Double> IScan.GetDwellTimeRange() {
            // This explicit member is wrapped, while GetRasterScan calls the hook directly.
            return COMUtils.Try<RangeData<double>>(GetDwellTimeRange,
                                                   typeof(AcquisitionException),
                                                   x => ErrorCodes.OverrideCOMMessage(x, nameof(GetDwellTimeRange)));
        }
        
        /// <summary>
        /// Gets the supported scanning resolutions given the current TEM scanning optics settings and system scanning range.
        /// </summary>
        /// <returns>A collection of the supported scanning resolutions.</returns>
        /// <remarks>
        /// This technique only reports the supported scanning resolution sizes, it does not validate whether they are supported using
        /// the currently selected system parameters. Thus the resolutions are considered supported where if requested (set) against
        /// the system will result in an operational failure.
        /// </remarks>
        IResolution[] IScan.GetSupportedScanningResolutions() {
            // ToArray runs inside the wrapper, so a failure while enumerating a lazy sequence is
            // converted as well. An empty sequence gives an empty array.
            return COMUtils.Try<IResolution[]>(() => { return GetSupportedScanningResolutions().ToArray(); },
                                               typeof(AcquisitionException),
                                               x => ErrorCodes.OverrideCOMMessage(x, nameof(GetSupportedScanningResolutions)));
        }
    }
}
