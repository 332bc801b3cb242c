using System;
using Iom4AcquisitionRCW;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using IOMDoseFractionPreviewState = Iom4AcquisitionRCW.DoseFractionPreviewState;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability of the dose fractionation preview of the camera.
	/// </summary>
	public class CapDoseFractionPreview : CapDoseFractionPreviewBase<IDoseFractionPreview>
	{
		/// <summary>
		/// Gets the acquisition control.
		/// </summary>
		private ICapAcquisitionControl AcquisitionControl { get; }

		/// <summary>
		/// Gets or sets the IOM dose fraction preview settings.
		/// </summary>
		/// <value>
		/// The IOM dose fraction preview settings.
		/// </value>
		private IDoseFractionPreviewSettings IOMDoseFractionPreviewSettings { get; set; }

		/// <summary>
		/// Gets or sets the CAP_ dose fraction preview settings.
		/// </summary>
		/// <value>
		/// The CAP_ dose fraction preview settings.
		/// </value>
		private ICapDoseFractionPreviewSettings CapDoseFractionPreviewSettings { get; set; }

		/// <inheritdoc />
		protected override IPipelineSource Output { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="CapDoseFractionPreview"/> class.
		/// </summary>
		/// <param name="disposeStack">The dispose stack.</param>
		/// <param name="platformAccess">The platform access.</param>
		/// <param name="acquisitionControl">The acquisition control.</param>
		/// <param name="iomDoseFractionPreview">The IOM dose fraction preview.</param>
		/// <exception cref="System.ArgumentNullException">acquisitionControl</exception>
		public CapDoseFractionPreview(IDisposeStack disposeStack, IPlatformAccess platformAccess, ICapAcquisitionControl acquisitionControl, IDoseFractionPreview iomDoseFractionPreview) : base(disposeStack, platformAccess, iomDoseFractionPreview)
		{
			AcquisitionControl = acquisitionControl.ThrowWhenNull(nameof(acquisitionControl));
		}

		/// <inheritdoc />
		protected override ICapDoseFractionPreviewSettings WaitForPreview()
		{
			// The vendor state is read once so the logged value and the switch act on the same
			// snapshot.
			IOMDoseFractionPreviewState iomDoseFractionPreviewState = IOMDoseFractionPreview.PreviewState;
			Log.Developer2.Information($"{nameof(WaitForPreview)}: {nameof(IOMDoseFractionPreview.PreviewState)}({iomDoseFractionPreviewState})");
	
			switch (iomDoseFractionPreviewState)
			{						
				// When no preview is defined yet, this blocks on the acquisition until it
				// completes and then continues as if the preview were available.
				case IOMDoseFractionPreviewState.DoseFractionPreviewStatePreviewNotDefined:
					AcquisitionControl.Wait();
					goto case IOMDoseFractionPreviewState.DoseFractionPreviewStateAvailable;

				// A stopped preview cannot be reopened, so asking for it again is treated as a
				// caller error.
				case IOMDoseFractionPreviewState.DoseFractionPreviewStateStopped:
					throw new InvalidOperationException("Preview has already been completed.");

				case IOMDoseFractionPreviewState.DoseFractionPreviewStateAvailable:

					// Settings are created only once per instance; later calls return the same
					// object so the output source stays consistent.
					if (CapDoseFractionPreviewSettings != null)
					{
						return CapDoseFractionPreviewSettings;
					}

					// The settings type GUID selects which settings interface the vendor object
					// must return.
					IOMDoseFractionPreviewSettings = (IDoseFractionPreviewSettings) IOMDoseFractionPreview
					                                                                .CreatePreviewSettings(typeof(IDoseFractionPreviewSettings)
						                                                                .GUID);

					IAcquisitionOutput iomAcquisitionOutput = IOMDoseFractionPreviewSettings.As<IAcquisitionOutput>();
					// The pipeline output is taken from the freshly created settings, so it is
					// only set after the first successful preview wait.
					Output = iomAcquisitionOutput.Output.As<IPipelineSource>();

					return CapDoseFractionPreviewSettings = new CapDoseFractionPreviewSettings(DisposeStack,
						PlatformAccess,
						IOMDoseFractionPreviewSettings);
				
				default:
					throw new ArgumentOutOfRangeException(
						nameof(IOMDoseFractionPreview.PreviewState),
						IOMDoseFractionPreview.PreviewState,
						null);
			}
		}

		/// <inheritdoc />
		protected override void ViewSingle(int frameNr)
		{
			// Uses the settings created in the wait step; that step must have run first or the
			// settings passed here are unset.
			IOMDoseFractionPreview.ViewSingle(IOMDoseFractionPreviewSettings, frameNr);
		}
	}
}
