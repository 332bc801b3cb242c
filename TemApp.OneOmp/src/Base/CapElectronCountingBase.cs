/*
 * Wraps an electron counting object. It exposes the optimal conversion range as read-only
 * RangeData of double and an enabled flag that can be read and written. Both go through Try with
 * CameraDetectorException, and subclasses supply the values from the object kept in
 * IOMElectronCounting.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using static TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    public abstract class CapElectronCountingBase<TIOMIElectronCounting> : ICapElectronCounting
        where TIOMIElectronCounting : class
    {
        #region Properties

        protected TIOMIElectronCounting IOMElectronCounting { get; }

        protected abstract RangeData<double> OptimalConversionRange { get; }

        protected abstract bool Enabled { get; set; }

        #endregion

        protected CapElectronCountingBase(TIOMIElectronCounting iomElectronCounting)
        {
            IOMElectronCounting = iomElectronCounting.ThrowWhenNull(nameof(iomElectronCounting));
        }

        RangeData<double> ICapElectronCounting.OptimalConversionRange
        {
            get => Try(() => OptimalConversionRange, typeof(CameraDetectorException));
        }

        bool ICapElectronCounting.Enabled
        {
            get => Try(() => Enabled, typeof(CameraDetectorException));
            // Setting Enabled is forwarded as it is, and no check against OptimalConversionRange
            // is made here.
            set => Try(() => Enabled = value, typeof(CameraDetectorException));
        }
    }
}
