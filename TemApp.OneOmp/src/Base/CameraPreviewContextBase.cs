using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using Rendario.Imaging.gen.Pipeline;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base class for lightweight wrappers around IOM implementations of ICameraPreviewContext.
	/// </summary>
	///
	/// <typeparam name="TIOMICameraPreviewContext">The specific IOM camera preview context implementation.</typeparam>
	public abstract class CameraPreviewContextBase<TIOMICameraPreviewContext>
		: DisposableObjectBase, ICameraPreviewContext
		where TIOMICameraPreviewContext : class
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="CameraPreviewContextBase{TIOMICameraPreviewContext}"/> instance.
		/// </summary>
		///
		/// <param name="iomCameraPreviewContext">The IOM camera preview context instance serving as base for this
		/// instance.</param>
		protected CameraPreviewContextBase(TIOMICameraPreviewContext iomCameraPreviewContext)
		{
			// The IOM instance is stored without a null check; a null argument fails only when a
			// derived member first touches it.
			IOMCameraPreviewContext = iomCameraPreviewContext;
		}

		protected CameraPreviewContextBase(TIOMICameraPreviewContext iomCameraPreviewContext, bool releaseContext)
			: this(iomCameraPreviewContext)
		{
			if (releaseContext) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomCameraPreviewContext)));
		}
		#endregion

		#region Properties

		/// <summary>
		/// The IOM camera preview context instance providing the source for this instance.
		/// </summary>
		protected TIOMICameraPreviewContext IOMCameraPreviewContext { get; }

		#endregion

		#region ICameraPreviewContext

		object ICameraPreviewContext.IOMSource
		{
			get { return IOMCameraPreviewContext; }
		}

		string ICameraPreviewContext.CameraName
		{
			get
			{
				return COMUtils.Try(
					() => CameraName,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraPreviewContext.CameraName))
				);
			}
		}

		IPipelineSource ICameraPreviewContext.PreviewOutput
		{
			// PreviewOutput passes no message override, so its exceptions keep the default message
			// instead of naming the property.
			get { return COMUtils.Try(() => PreviewOutput, typeof(CameraDetectorException)); }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the camera name.
		/// </summary>
		protected abstract string CameraName { get; }

		/// <summary>
		/// Gets the preview pipeline source.
		/// </summary>
		protected abstract IPipelineSource PreviewOutput { get; }

		#endregion
	}
}
