/*
 * Stands in for shutter control on cameras without it and is reachable only through Instance. It
 * reports itself unavailable, offers no modes, always reads Unknown and silently discards any mode
 * assigned to it.
 */
using System;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public sealed class UnAvailableCapBlankerShutterControl : ICapBlankerShutterControl
	{
		public static ICapBlankerShutterControl Instance { get; } = new UnAvailableCapBlankerShutterControl();
		
		bool ICapBlankerShutterControl.IsAvailable => false;

		Rendario.Applications.Common.Omp.Interface.ShutteringMode[] ICapBlankerShutterControl.AvailableShutteringModes => Array.Empty<Rendario.Applications.Common.Omp.Interface.ShutteringMode>();

		Rendario.Applications.Common.Omp.Interface.ShutteringMode ICapBlankerShutterControl.ShutteringMode
		{
			get => Rendario.Applications.Common.Omp.Interface.ShutteringMode.Unknown;
			set { }
		}

		private UnAvailableCapBlankerShutterControl()
		{
		}
	}
}
