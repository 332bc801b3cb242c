/*
 * Adapts the IOM dose fractionation object to the capability base. Each fractionation type is
 * turned into an IOM interface GUID. That GUID is used both to ask the IOM indexer whether the
 * type is supported and to create the IOM fraction type. Each settings object created here also
 * becomes the current FractionationSettings, replacing any earlier one.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using Iom4AcquisitionRCW;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	/// <summary>
	/// Capability of the dose fractionation of the camera.
	/// </summary>
	public class CapDoseFractionationFactory : CapDoseFractionationFactoryBase<IDoseFractionation>
	{
		/// <inheritdoc />
		protected override ICapFractionationSettings FractionationSettings { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="CapDoseFractionationFactory"/> class.
		/// </summary>
		/// <param name="disposeStack">The dispose stack.</param>
		/// <param name="platformAccess">The platform access.</param>
		/// <param name="iomDoseFractionation">The IOM dose fractionation.</param>
		public CapDoseFractionationFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IDoseFractionation iomDoseFractionation) : base(disposeStack, platformAccess, iomDoseFractionation) {}

		/// <inheritdoc />
		protected override bool SupportsFractionationType(FractionationType type)
		{
			// The Unknown value is rejected first, so it never reaches the GUID mapping below.
			type.ThrowWhenUnknown(nameof(type), FractionationType.Unknown);

			Guid iomInterfaceId = type.ToIomInterfaceId();
			// The IOM indexer is keyed by interface GUID, and its boolean result is returned as
			// the support answer.
			return IOMDoseFractionation[iomInterfaceId];
		}

		/// <inheritdoc />
		protected override IDisposable<ICapFractionationSettings> CreateFractionationSettings(IFractionationType input)
		{
			input.ThrowWhenNull(nameof(input));

			// The IOM creation call goes through the platform COM dispatcher. The GUID is computed
			// inside the delegate because the IOM method takes it by ref.
			object iomFractionationType = PlatformAccess.COMDispatcher.Invoke(() =>
			{
				Guid iomInterfaceId = input.ToIomInterfaceId();
				return IOMDoseFractionation.CreateFractionType(ref iomInterfaceId);
			});

			ICapFractionationSettings fractionationSettings = input.ToCapFractionationSettings(iomFractionationType);

			// A second call overwrites this reference rather than keeping both settings objects.
			FractionationSettings = fractionationSettings;
			return fractionationSettings.ToDisposable();
		}
	}
}
