/*
 * Maps IOM4 device information to the base type. The IOM Location integer is cast to
 * DetectorLocation and converted to both the detector id and the camera location. The commercial
 * name is passed through unchanged.
 */
using System;
using TemApp.OneOmp.Base;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using IDeviceInformation = Iom4AcquisitionRCW.IDeviceInformation;
    using DetectorLocation = Iom4AcquisitionRCW.DetectorLocation;

    public class CapDeviceInformation : CapDeviceInformationBase<IDeviceInformation>
    {
        /// <summary>
        /// The same IOM Location value feeds both Id and Location, through different conversions.
        /// </summary>
        protected override Detector Id =>
            this.CacheProperty(() => ((DetectorLocation)this.IOMDeviceInformation.Location).ToOmpDetector());

        /// <summary>
        /// Always Guid.Empty; the IOM4 interface is not asked for a physical id.
        /// </summary>
        protected override Guid PhysicalDeviceId => Guid.Empty;

        protected override CameraLocation Location =>
            this.CacheProperty(() => ((DetectorLocation)this.IOMDeviceInformation.Location).ToOmpCameraLocation());

        protected override string CommercialName =>
            this.CacheProperty(() => this.IOMDeviceInformation.CommercialName);

        public CapDeviceInformation(IDisposeStack disposeStack, IDeviceInformation iomDeviceInformation)
            : base(disposeStack, iomDeviceInformation)
        {
        }
    }
}
