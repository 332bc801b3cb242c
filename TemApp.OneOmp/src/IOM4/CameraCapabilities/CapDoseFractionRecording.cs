using Iom4AcquisitionRCW;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability of the dose fractionation recording of the camera.
	/// </summary>
	public class CapDoseFractionRecording : CapDoseFractionRecordingBase<IDoseFractionRecording>
	{
		/// <inheritdoc />
		protected override bool SupportSavingIntegratedImage => IOMDoseFractionRecording.SupportSavingIntegratedImage;

		/// <inheritdoc />
		protected override bool SaveIntegratedImage
		{
			// Values pass straight through to the vendor recording object; the support flag should
			// be checked before enabling saving.
			get => IOMDoseFractionRecording.SaveIntegratedImage;
			set => IOMDoseFractionRecording.SaveIntegratedImage = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CapDoseFractionRecording"/> class.
		/// </summary>
		/// <param name="iomDoseFractionRecording">The IOM dose fraction recording.</param>
		public CapDoseFractionRecording(IDoseFractionRecording iomDoseFractionRecording) : base(iomDoseFractionRecording) {}
	}
}
