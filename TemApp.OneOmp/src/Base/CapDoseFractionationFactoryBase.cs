/*
 * Base for a factory of dose fractionation settings over a wrapped object, disposable through
 * DisposableObjectBase and the given dispose stack. Subclasses expose the current settings, report
 * which fractionation types they support and build new settings from an input. Each explicit
 * interface member calls the subclass through COMUtils.Try with the CameraDetectorException type.
 * The interface offers the current settings as read-only even though the subclass property also
 * has a setter.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapDoseFractionationFactoryBase<TIOMIDoseFractionation> : DisposableObjectBase, ICapDoseFractionationFactory
		where TIOMIDoseFractionation : class
	{
		#region Internal properties
		protected IPlatformAccess PlatformAccess { get; }
		protected TIOMIDoseFractionation IOMDoseFractionation { get; }
		#endregion

		#region Protected abstract properties
		protected abstract ICapFractionationSettings FractionationSettings { get; set; }
		#endregion

		#region Protected abstract methods
		protected abstract bool SupportsFractionationType(FractionationType type);
		/// <summary>
		/// Returns the new settings inside IDisposable&lt;ICapFractionationSettings&gt;, a wrapper
		/// the caller can dispose when finished.
		/// </summary>
		protected abstract IDisposable<ICapFractionationSettings> CreateFractionationSettings(IFractionationType input);
		#endregion

		protected CapDoseFractionationFactoryBase(IDisposeStack disposeStack,
			IPlatformAccess platformAccess,
			TIOMIDoseFractionation iomDoseFractionation) : base(disposeStack)
		{
			// Both arguments go through ThrowWhenNull, platform access first.
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			IOMDoseFractionation = iomDoseFractionation.ThrowWhenNull(nameof(iomDoseFractionation));
		}

		#region Implementation of ICapDoseFractionationFactory
		ICapFractionationSettings ICapDoseFractionationFactory.FractionationSettings =>
			COMUtils.Try(() => FractionationSettings, typeof(CameraDetectorException));
		bool ICapDoseFractionationFactory.SupportsFractionationType(FractionationType type) =>
			COMUtils.Try(() => SupportsFractionationType(type), typeof(CameraDetectorException));
		IDisposable<ICapFractionationSettings> ICapDoseFractionationFactory.CreateFractionationSettings(
			IFractionationType input) =>
			COMUtils.Try(() => CreateFractionationSettings(input), typeof(CameraDetectorException));
		#endregion
	}
}
