/*
 * A Ceta detector built on the capability-based acquisition factory rather than on a direct IOM
 * Ceta object. The contexts it creates are CetaCapCameraContext instances driven by the
 * acquisition mode that is passed in, so settings go through capability checks instead of straight
 * to an IOM context. The supported sub-frame range comes from
 * GetSupportedNumberOfCombinedSubFramesRange, which is passed as a method group to CacheProperty.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.OneOmp.IOM4.Camera;
using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.Core.Utilities.Dispatchers;
using Rendario.Applications.Common.Types;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Dispose;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.IOM4.CameraCapabilities;
using Rendario.Applications.Common.Omp.Interface;
#endregion Using Directives

namespace TemApp.OneOmp.IOM4.Ceta
{
    public class IomCetaCapCameraDetector : IomCapCameraDetector, IIomCetaCameraDetector
    {
        #region IIomCetaCameraDetector

        protected virtual RangeData<int> SupportedNumberOfCombinedSubFramesRange =>
            CacheProperty(GetSupportedNumberOfCombinedSubFramesRange);

        RangeData<int> IIomCetaCameraDetector.SupportedNumberOfCombinedSubFramesRange => SupportedNumberOfCombinedSubFramesRange;

        #endregion IIomCetaCameraDetector

        public IomCetaCapCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IAcquisitionFactory iomAcquisitionFactory)
            : base(disposeStack, platformAccess, instrument, iomAcquisitionFactory)
        {
        }

        #region IIomCetaCameraDetector
        /// <summary>
        /// The acquisition mode goes to the new context unchanged, and its capabilities decide
        /// which of the context's setters take effect; the result is wrapped with ToDisposable.
        /// </summary>
        protected virtual IDisposable<ICetaCameraContext> CreateCetaCameraContext(TemApp.OneOmp.Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return new CetaCapCameraContext(PlatformAccess, this, cameraAcquisitionMode).ToDisposable();
        }
        IDisposable<ICetaCameraContext> IIomCetaCameraDetector.CreateCetaCameraContext(
            TemApp.OneOmp.Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return CreateCetaCameraContext(cameraAcquisitionMode);
        }
        #endregion
    }
}
