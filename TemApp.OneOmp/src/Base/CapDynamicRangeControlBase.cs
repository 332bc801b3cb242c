/*
 * Forwards the dynamic range interface to four protected abstract members. The supported
 * capabilities are read-only, while input range, range extension and the high dynamic range flag
 * can be read and written. Every access crosses Try with CameraDetectorException, which keeps
 * subclasses free of that wrapping. Only the wrapped object is kept, and no dispose stack is
 * involved.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using static TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    public abstract class CapDynamicRangeControlBase<TIOMIDynamicRangeControl> : ICapDynamicRangeControl
        where TIOMIDynamicRangeControl : class
    {
        #region Properties

        protected TIOMIDynamicRangeControl IOMDynamicRangeControl { get; }

        /// <summary>
        /// This is read-only here and on the interface, and the setters below are not checked
        /// against it in this base.
        /// </summary>
        protected abstract DynamicRangeCapabilities SupportedDynamicRangeCapabilities { get; }

        protected abstract DynamicRangeOptions InputRange { get; set; }

        protected abstract int RangeExtension { get; set; }

        protected abstract bool HighDynamicRange { get; set; }

        #endregion

        protected CapDynamicRangeControlBase(TIOMIDynamicRangeControl iomDynamicRangeControl)
        {
            IOMDynamicRangeControl = iomDynamicRangeControl.ThrowWhenNull(nameof(iomDynamicRangeControl));
        }

        DynamicRangeCapabilities ICapDynamicRangeControl.SupportedDynamicRangeCapabilities
        {
            get => Try(() => SupportedDynamicRangeCapabilities, typeof(CameraDetectorException));
        }

        DynamicRangeOptions ICapDynamicRangeControl.InputRange
        {
            get => Try(() => InputRange, typeof(CameraDetectorException));
            set => Try(() => InputRange = value, typeof(CameraDetectorException));
        }

        int ICapDynamicRangeControl.RangeExtension
        {
            get => Try(() => RangeExtension, typeof(CameraDetectorException));
            // The int is passed on unchanged with no range check, so any limits are enforced, if
            // at all, by the subclass.
            set => Try(() => RangeExtension = value, typeof(CameraDetectorException));
        }

        bool ICapDynamicRangeControl.HighDynamicRange
        {
            get => Try(() => HighDynamicRange, typeof(CameraDetectorException));
            set => Try(() => HighDynamicRange = value, typeof(CameraDetectorException));
        }
    }
}
