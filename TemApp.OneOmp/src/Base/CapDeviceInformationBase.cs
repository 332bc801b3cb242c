/*
 * Adapts a wrapped device information object to ICapDeviceInformation, with disposal tied to the
 * given dispose stack through CacheableModel. Subclasses supply the detector id, physical device
 * Guid, camera location and commercial name. The explicit interface members return these directly,
 * without COMUtils.Try, so subclass exceptions reach callers unchanged.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapDeviceInformationBase<TIOMIDeviceInformation> : CacheableModel, ICapDeviceInformation
		where TIOMIDeviceInformation : class
	{
		#region Internal properties
		protected TIOMIDeviceInformation IOMDeviceInformation { get; }
		#endregion

		#region Implementation of ICapDeviceInformation
		Detector ICapDeviceInformation.Id => Id;
		Guid ICapDeviceInformation.PhysicalDeviceId => PhysicalDeviceId;
		CameraLocation ICapDeviceInformation.Location => Location;
		string ICapDeviceInformation.CommercialName => CommercialName;
		#endregion

		#region Protected abstract properties
		/// <summary>
		/// Each getter runs on every interface read, and nothing in this class stores the result.
		/// </summary>
		protected abstract Detector Id { get; }
		protected abstract Guid PhysicalDeviceId { get; }
		protected abstract CameraLocation Location { get; }
		protected abstract string CommercialName { get; }
		#endregion

		protected CapDeviceInformationBase(IDisposeStack disposeStack, TIOMIDeviceInformation iomDeviceInformation) :
			base(disposeStack)
		{
			IOMDeviceInformation = iomDeviceInformation.ThrowWhenNull(nameof(iomDeviceInformation));
		}
	}
}
