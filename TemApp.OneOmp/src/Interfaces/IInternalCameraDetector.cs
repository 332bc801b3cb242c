/*
 * Internal view of a camera detector built around an IIomCameraDetector. It creates disposable
 * acquisition modes, enables the detector, and waits for an image-result task under a cancellation
 * token. It also raises acquisition state changes and reports device protection as a
 * Result<string>. The generic form adds typed acquisition parameters and a typed context. Through
 * these it exposes a revisor, parameter prerequisite checks, generic settings preparation, and an
 * image pipeline obtained from the context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Common.gen.Metadata;
using Rendario.Imaging;

using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

using CameraAcquisitionState = Rendario.Applications.Common.Omp.Interface.CameraAcquisitionState;

namespace TemApp.OneOmp.Interfaces
{
  public interface IInternalCameraDetector
  {
    IIomCameraDetector IomCameraDetector { get; }

    IDisposable<ICapCameraAcquisitionMode> CreateCameraAcquisitionMode(CapAcquisitionMode cameraAcquisitionMode);

    void EnableCameraDetector();
    (RawImage resultImage, IMetadata comMetadata) WaitForImageResult(Task<(RawImage resultImage, IMetadata comMetadata)> getFutureImageResult, CancellationToken cancellationToken);

    void RaiseAcquisitionStateChanged(CameraAcquisitionState value);

    /// <summary>
    /// There are two overloads: one takes no input, and the other takes an Exception for the
    /// protection check.
    /// </summary>
    Result<string> IsDeviceProtectionActive();
    Result<string> IsDeviceProtectionActive(Exception e);
  }

  /// <summary>
  /// Because both type parameters are declared in, a detector typed for base parameter or context
  /// types can stand where more derived ones are expected.
  /// </summary>
  public interface IInternalCameraDetector<in TCameraAcqParams, in TCameraContext> : IInternalCameraDetector 
    where TCameraAcqParams : class, ICameraAcqParams
    where TCameraContext : class, ICameraContext
  {
    IRevisor<TCameraAcqParams, TCameraContext> Revisor { get; }

    /// <summary>
    /// Tasks and contexts are built from an ICapCameraAcquisitionMode, which
    /// CreateCameraAcquisitionMode yields inside its disposable wrapper.
    /// </summary>
    IDisposable<ICameraTask> CreateCameraTask(ICapCameraAcquisitionMode cameraAcquisitionMode);
    IDisposable<ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode);

    void CheckAcqParametersPrerequisites(TCameraAcqParams acqParams);

    void PrepareGenericAcquisitionSettings(TCameraAcqParams acqParams);

    /// <summary>
    /// The pipeline is obtained from a context of the typed TCameraContext and returned wrapped so
    /// it can be disposed.
    /// </summary>
    IDisposable<IImagePipeline> GetImagePipeline(TCameraContext context);
  }
}
