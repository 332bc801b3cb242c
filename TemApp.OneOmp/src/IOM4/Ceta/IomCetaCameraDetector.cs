/*
 * Wraps an IOM Ceta detector and creates Ceta camera contexts from it. The supported sub-frame
 * range is read from the IOM detector through CacheProperty and converted with ToRangeData(true).
 * Creating a context runs the IOM CreateCetaContext call on the platform's COM dispatcher and
 * wraps the result in a CetaCameraContext, which forwards settings straight to that IOM context.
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
using Rendario.Applications.Common.Omp.Interface;
#endregion Using Directives

namespace TemApp.OneOmp.IOM4.Ceta
{
    public class IomCetaCameraDetector : IomCameraDetector<ICeta>, IIomCetaCameraDetector
    {
        #region IIomCetaCameraDetector
        protected virtual RangeData<int> SupportedNumberOfCombinedSubFramesRange =>
            CacheProperty(
                () => IOMCameraDetector.SupportedNumberOfCombinedSubFramesRange.ToRangeData(true));

        RangeData<int> IIomCetaCameraDetector.SupportedNumberOfCombinedSubFramesRange =>
            SupportedNumberOfCombinedSubFramesRange;
        #endregion

        public IomCetaCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, ICeta iomCameraDetector)
             : base(disposeStack, platformAccess, instrument, iomCameraDetector)
        {
        }

        #region IIomCetaCameraDetector
        protected virtual IDisposable<ICetaCameraContext> CreateCetaCameraContext()
        {
            // Only the IOM call runs inside COMDispatcher.Invoke; the returned context is wrapped
            // after it, with the default releaseContext of true.
            ICetaContext cameraContext = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.CreateCetaContext());
            return new CetaCameraContext(PlatformAccess, this, cameraContext).ToDisposable();
        }
        /// <summary>
        /// The acquisition mode argument is not passed on; the context is built from the IOM
        /// detector alone.
        /// </summary>
        IDisposable<ICetaCameraContext> IIomCetaCameraDetector.CreateCetaCameraContext(
            TemApp.OneOmp.Interfaces.CameraCapabilities.ICapCameraAcquisitionMode cameraAcquisitionMode)
        {
            return CreateCetaCameraContext();
        }
        #endregion
    }
}
