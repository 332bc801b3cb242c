/*
 * Adapts a wrapped blanker and shutter control object to ICapBlankerShutterControl, with disposal
 * tied to the given dispose stack through CacheableModel. Subclasses report availability, the list
 * of shuttering modes and the current mode. The explicit interface members forward to them
 * directly, without the COMUtils.Try wrapping used by the other capability bases here, so
 * exceptions from subclass code reach callers as thrown.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapBlankerShutterControlBase<TIOMIBlankerShutterControl> : CacheableModel, ICapBlankerShutterControl
		where TIOMIBlankerShutterControl : class
	{
		#region Internal properties
		protected TIOMIBlankerShutterControl IOMBlankerShutterControl { get; }
		#endregion

		#region Protected abstract properties
		protected abstract bool IsAvailable { get; }
		/// <summary>
		/// The array goes to callers as returned; this class makes no copy.
		/// </summary>
		protected abstract ShutteringMode[] AvailableShutteringModes { get; }
		protected abstract ShutteringMode ShutteringMode { get; set; }
		#endregion

		public CapBlankerShutterControlBase(IDisposeStack disposeStack,
			TIOMIBlankerShutterControl iomBlankerShutterControl) : base(disposeStack)
		{
			IOMBlankerShutterControl = iomBlankerShutterControl.ThrowWhenNull(nameof(iomBlankerShutterControl));
		}

		#region Implementation of ICapBlankerShutterControl
		bool ICapBlankerShutterControl.IsAvailable => IsAvailable;
		ShutteringMode[] ICapBlankerShutterControl.AvailableShutteringModes => AvailableShutteringModes;

		ShutteringMode ICapBlankerShutterControl.ShutteringMode
		{
			get => ShutteringMode;
			set => ShutteringMode = value;
		}
		#endregion
	}
}
