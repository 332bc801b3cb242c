/*
 * Stores the wrapped continuous acquisition object, checked with ThrowWhenNull, for subclasses to
 * use. The class declares ICapContinuousAcquisition but adds no members beyond that stored object.
 */
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapContinuousAcquisitionBase<TIOMIContinuousAcquisition> : ICapContinuousAcquisition
		where TIOMIContinuousAcquisition : class
	{
		#region Internal properties
		protected TIOMIContinuousAcquisition IOMContinuousAcquisition { get; }
		#endregion

		protected CapContinuousAcquisitionBase(TIOMIContinuousAcquisition iomContinuousAcquisition)
		{
			IOMContinuousAcquisition = iomContinuousAcquisition.ThrowWhenNull(nameof(iomContinuousAcquisition));
		}
	}
}
