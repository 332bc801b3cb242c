using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability to access dose fractionation preview settings.
	/// </summary>
	public class CapDoseFractionPreviewSettings : CapDoseFractionPreviewSettingsBase<IDoseFractionPreviewSettings>
	{
		/// <inheritdoc />
		protected override IResolution PixelBinning
		{
			// Binning is converted between the vendor 2D integer size and the application
			// resolution on every access, with no caching.
			get => IOMDoseFractionPreviewSettings.PixelBinning.ToOmpResolution();
			set => IOMDoseFractionPreviewSettings.PixelBinning = value.ToIomSize2dInt();
		}

		/// <inheritdoc />
		protected override Rectangle ReadoutArea
		{
			// The readout area is read and written directly on the vendor settings; each get
			// returns a new converted rectangle, so edits to it are not written back.
			get => IOMDoseFractionPreviewSettings.ReadoutArea.ToOmpRectangle();
			set => IOMDoseFractionPreviewSettings.ReadoutArea = value.ToIomRectangleInt();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CapDoseFractionPreviewSettings"/> class.
		/// </summary>
		/// <param name="disposeStack">The dispose stack.</param>
		/// <param name="platformAccess">The platform access.</param>
		/// <param name="iomDoseFractionPreviewSettings">The IOM dose fraction preview settings.</param>
		public CapDoseFractionPreviewSettings(IDisposeStack disposeStack, IPlatformAccess platformAccess, IDoseFractionPreviewSettings iomDoseFractionPreviewSettings) : base(disposeStack, platformAccess, iomDoseFractionPreviewSettings) {}
	}
}
