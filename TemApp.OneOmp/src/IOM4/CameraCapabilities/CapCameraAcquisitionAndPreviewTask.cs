/*
 * Camera task that owns an acquisition mode and, optionally, a preview context. It exposes
 * dose-fraction preview waiting and single-frame viewing through explicit interface members, which
 * forward to protected virtual methods that a subclass can override. The base task gets the
 * unwrapped mode, while the disposable wrapper is kept here so that disposal releases it.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapCameraAcquisitionAndPreviewTask : CapCameraTask, ICameraAcquisitionAndPreviewTask
	{
		private IDisposable<ICapCameraAcquisitionMode> DisposableAcquisitionMode { get; }
		private IDisposable<ICameraPreviewContext> DisposablePreviewContext { get; set; }

		public CapCameraAcquisitionAndPreviewTask(IPlatformAccess platformAccess, IDisposable<ICapCameraAcquisitionMode> disposableAcquisitionMode)
			: base(platformAccess, disposableAcquisitionMode.Object)
		{
			DisposableAcquisitionMode = disposableAcquisitionMode;
		}

		protected override void Dispose(bool disposing)
		{
			if (IsDisposed)
			{
				return;
			}

			// The preview context is null if it was never assigned. Whichever context is held at
			// this point is released before the acquisition mode, and both are released before the
			// base cleanup runs.
			if (disposing)
			{
				DisposablePreviewContext?.Dispose();
				DisposableAcquisitionMode.Dispose();
			}

			base.Dispose(disposing);
		}


		protected virtual void WaitForPreview()
		{
			CameraAcquisitionMode.DoseFractionPreview.WaitForPreview();
		}

		protected virtual void ViewSingle(int frameNo)
		{
			CameraAcquisitionMode.DoseFractionPreview.ViewSingle(frameNo);
		}


		IDisposable<ICameraPreviewContext> ICameraAcquisitionAndPreviewTask.PreviewContext
		{
			get { return DisposablePreviewContext; }
			set { DisposablePreviewContext = value; }
		}

		void ICameraAcquisitionAndPreviewTask.WaitForPreview()
		{
			WaitForPreview();
		}

		void ICameraAcquisitionAndPreviewTask.ViewSingle(int frameNo)
		{
			ViewSingle(frameNo);
		}
	}
}
