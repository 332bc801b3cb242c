/*
 * Maps three Ceta settings onto the capability-based acquisition mode and exposure settings: close
 * shutter during readout, combined sub-frames and correlated double sampling. The two dynamic
 * range settings share one device state. Each setter stores its value in a local property, and
 * ApplyDynamicRangeSettings then rebuilds InputRange and RangeExtension from both stored values,
 * with correlated double sampling taking priority. Getters read back from the device, not from the
 * stored values. When a capability is missing, getters return false or 0, and setters log a
 * warning and change nothing.
 */
#region Using Directives
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.Core.Utilities.Dispose;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.CameraCapabilities;

#endregion Using Directives

namespace TemApp.OneOmp.IOM4.Ceta
{
    public class CetaCapCameraContext : CapCameraContext<IIomCetaCameraDetector>, Rendario.Applications.Common.Omp.Interface.Interface.ICetaCameraContext
    {
        private const string CanNotApplyMessage = "{0} is not supported, can not apply {1} setting.";
        private const string CanNotSetCorrelatedDoubleSamplingMessage = "Enabling correlated double sampling is not possible; optimizing the acquisition for a lower number of primary electrons as input is not supported.";
        private const string CanNotSetNumberOfCombinedSubFramesMessage = "Setting number of combined sub frames to {0} is not possible, optimizing the device for a high number of primary electrons by extending the allowed maximum dose rate is not supported.";
        /// <summary>
        /// This is the range extension written for one sub-frame and for correlated double
        /// sampling; DefaultRangeSetting - 1, which is 0, is the maximum step count that means a
        /// range direction cannot be used.
        /// </summary>
        private const int DefaultRangeSetting = 1;

        #region ICetaCameraContext

        /// <summary>
        /// Holds the last value accepted by SetNumberOfCombinedSubFrames and keeps it after
        /// applying, so a later correlated double sampling change can rebuild the range from both
        /// values; starts at 0.
        /// </summary>
        protected int NumberOfCombinedSubFrames { get; set; }

        /// <summary>
        /// Holds the last value accepted by SetCorrelatedDoubleSampling; while true, it overrides
        /// the stored sub-frame count in ApplyDynamicRangeSettings.
        /// </summary>
        protected bool CorrelatedDoubleSampling { get; set; }

        #endregion ICetaCameraContext

        public CetaCapCameraContext(IPlatformAccess platformAccess, IIomCetaCameraDetector iomCameraDetector, ICapCameraAcquisitionMode capCameraAcquisitionMode) 
            : base(platformAccess, iomCameraDetector, capCameraAcquisitionMode)
        {
        }

        /// <summary>
        /// Returns false when exposure control is absent, so an unsupported shutter reads the same
        /// as a disabled one.
        /// </summary>
        protected virtual bool GetCloseShutterDuringReadout()
        {
            return CapExposureSettings.SupportsAcquisitionExposureControl &&
                   CapExposureSettings.AcquisitionExposureControl.CloseShutterDuringReadout;
        }
        protected virtual void SetCloseShutterDuringReadout(bool value)
        {
            // Without exposure control the value is dropped; the warning is logged only in
            // continuous acquisition mode, so in other modes the request is ignored without a log
            // entry.
            if (!CapExposureSettings.SupportsAcquisitionExposureControl)
            {
                if (CameraAcquisitionMode.AcquisitionMode == CapAcquisitionMode.ContinuousAcquisition)
                {
                    Log.Developer2.Warning("{0} is not supported, can not apply {1} setting.".FormatInvariant(
                        nameof(CapExposureSettings.AcquisitionExposureControl), nameof(CapExposureSettings.AcquisitionExposureControl.CloseShutterDuringReadout)));
                }

                return;
            }

            CapExposureSettings.AcquisitionExposureControl.CloseShutterDuringReadout = value;
        }

        

        /// <summary>
        /// Rebuilds the count from the device. In High input range the stored extension is one less
        /// than the sub-frame count, so 1 is added back; in Normal or Low the extension is returned
        /// as it is. Example: after setting 3, InputRange is High and RangeExtension is 2, so this
        /// returns 3; after a reset, Normal with extension 1 returns 1.
        /// </summary>
        protected virtual int GetNumberOfCombinedSubFrames()
        {
            if (!CameraAcquisitionMode.SupportsDynamicRangeControl)
            {
                return 0;
            }
            
            return CameraAcquisitionMode.DynamicRangeControl.InputRange !=
                   DynamicRangeOptions.High
                   ? CameraAcquisitionMode.DynamicRangeControl.RangeExtension
                   : CameraAcquisitionMode.DynamicRangeControl.RangeExtension + 1;
        }
        /// <summary>
        /// Sets the NumberOfCombinedSubFrame and applies the values to DynamicRange settings.
        /// DynamicRange = "Normal" and RangeExtension = 1 is the equivalent for common specification
        /// for one subframe. In case subframes is > 1, CorrelatedDoubleSampling isn't allowed, otherwise
        /// it falls back to default, since its not possible to combine subframes by disabling 
        /// CDS.
        /// </summary>
        /// <param name="value">Number of Combined SubFrames</param>
        protected virtual void SetNumberOfCombinedSubFrames(int value)
        {
            // The value is not stored when the capability is missing, so
            // ApplyDynamicRangeSettings, which uses DynamicRangeControl without a support check,
            // is reached only when the control exists.
            if (!CameraAcquisitionMode.SupportsDynamicRangeControl)
            {
                Log.Developer2.Warning("{0} is not supported, can not apply {1} setting.".FormatInvariant(
                    nameof(CameraAcquisitionMode.DynamicRangeControl), nameof(NumberOfCombinedSubFrames)));
                return;
            }
            
            NumberOfCombinedSubFrames = value;
            ApplyDynamicRangeSettings();
        }

        /// <summary>
        /// True only for Low input range, the state that ApplyDynamicRangeSettings writes for
        /// correlated double sampling.
        /// </summary>
        protected virtual bool GetCorrelatedDoubleSampling()
        {
            return CameraAcquisitionMode.SupportsDynamicRangeControl &&
                   CameraAcquisitionMode.DynamicRangeControl.InputRange ==
                   DynamicRangeOptions.Low;
        }
        /// <summary>
        /// Sets the CorrelatedDoubleSampling and applies the values to DynamicRange settings.
        /// </summary>
        /// <param name="value">Enables/Disables CorrelatedDoubleSampling</param>
        protected virtual void SetCorrelatedDoubleSampling(bool value)
        {
            if (!CameraAcquisitionMode.SupportsDynamicRangeControl)
            {
                Log.Developer2.Warning("{0} is not supported, can not apply {1} setting.".FormatInvariant(
                    nameof(CameraAcquisitionMode.DynamicRangeControl), nameof(CorrelatedDoubleSampling)));

                return;
            }

            CorrelatedDoubleSampling = value;
            ApplyDynamicRangeSettings();
        }

        /// <summary>
        /// Assigns values from <see cref="CetaCapCameraContext.NumberOfCombinedSubFrames"/>
        /// and <see cref="CetaCapCameraContext.CorrelatedDoubleSampling"/> properties to
        /// DynamicRangeSetting.
        /// </summary>
        private void ApplyDynamicRangeSettings()
        {
            // Correlated double sampling wins over any sub-frame count: while it is enabled, a
            // stored count of 4 is ignored and the device gets Low with extension 1.
            if (CorrelatedDoubleSampling)
            {
                // A maximum of 0 Low steps means Low input range cannot be chosen, so the device
                // falls back to Normal while the stored CorrelatedDoubleSampling stays true.
                if (CameraAcquisitionMode.DynamicRangeControl.SupportedDynamicRangeCapabilities.MaximumStepsLow == DefaultRangeSetting - 1)
                {
                    Log.Developer2.Warning(CanNotSetCorrelatedDoubleSamplingMessage);
                    ResetDynamicRange();
                        
                    return;
                }
                    
                CameraAcquisitionMode.DynamicRangeControl.InputRange =
                    DynamicRangeOptions.Low;
                CameraAcquisitionMode.DynamicRangeControl.RangeExtension = DefaultRangeSetting;
                return;
            }

            // Counts of 1 or less, including 0 and negatives, fall through to the reset; a count
            // of 3 gives High with RangeExtension 2.
            if (NumberOfCombinedSubFrames > 1) 
            {
                // A maximum of 0 High steps means High input range cannot be chosen, so the device
                // falls back to Normal with extension 1.
                if(CameraAcquisitionMode.DynamicRangeControl.SupportedDynamicRangeCapabilities.MaximumStepsHigh == DefaultRangeSetting - 1)
                {
                    Log.Developer2.Warning(CanNotSetNumberOfCombinedSubFramesMessage.FormatInvariant(NumberOfCombinedSubFrames));
                    ResetDynamicRange();
                    
                    return;
                }
                
                CameraAcquisitionMode.DynamicRangeControl.InputRange =
                    DynamicRangeOptions.High;
                CameraAcquisitionMode.DynamicRangeControl.RangeExtension = NumberOfCombinedSubFrames-1;
                return;
            }
                
            // Resetting both, NumberOfCombinedSubFrames and CorrelatedDoubleSampling, to default
            ResetDynamicRange();
        }

        /// <summary>
        /// Writes the one-sub-frame state, which GetNumberOfCombinedSubFrames reads back as 1 and
        /// GetCorrelatedDoubleSampling as false.
        /// </summary>
        private void ResetDynamicRange()
        {
            CameraAcquisitionMode.DynamicRangeControl.InputRange = DynamicRangeOptions.Normal;
            CameraAcquisitionMode.DynamicRangeControl.RangeExtension = DefaultRangeSetting;
        }

        #region ICetaCameraContext
        bool Rendario.Applications.Common.Omp.Interface.Interface.ICetaCameraContext.CloseShutterDuringReadout
        {
            get { return GetCloseShutterDuringReadout(); }
            set { SetCloseShutterDuringReadout(value); }
        }

        int Rendario.Applications.Common.Omp.Interface.Interface.ICetaCameraContext.NumberOfCombinedSubFrames
        {
            get { return GetNumberOfCombinedSubFrames(); }
            set { SetNumberOfCombinedSubFrames(value); }
        }

        bool Rendario.Applications.Common.Omp.Interface.Interface.ICetaCameraContext.CorrelatedDoubleSampling
        {
            get { return GetCorrelatedDoubleSampling(); }
            set { SetCorrelatedDoubleSampling(value); }
        }

        Size Rendario.Applications.Common.Omp.Interface.Interface.ICetaCameraContext.PixelSkipping { get; set; }
        #endregion
    }
}
