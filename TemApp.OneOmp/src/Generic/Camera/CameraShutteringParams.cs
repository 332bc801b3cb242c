/*
 * Exposes the detector's shuttering modes and lets a caller pick one, rejecting modes the detector
 * does not list. The mode is not stored here: the protected ShutteringMode property reads and
 * writes the detector directly, so a value set through this object takes effect on the detector
 * itself.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using System.Linq;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Generic.Camera
{
    public class CameraShutteringParams : InitializableModel, ICameraShutteringParams
    {
        protected IIomCameraDetector IomCameraDetector { get; }
        protected ShutteringMode[] SupportedShutteringModes => IomCameraDetector.AvailableShutteringModes;
        protected ShutteringMode ShutteringMode { get => IomCameraDetector.ShutteringMode; set => IomCameraDetector.ShutteringMode = value; }

        public CameraShutteringParams(IIomCameraDetector iomCameraDetector)
        {
            IomCameraDetector = iomCameraDetector;
        }

        protected override void Initialize()
        {
            ShutteringMode = IomCameraDetector.ShutteringMode;
        }


        #region ICameraShutteringParams

        IList<ShutteringMode> ICameraShutteringParams.SupportedShutteringModes => EnsureInitialized(() => SupportedShutteringModes);

        ShutteringMode ICameraShutteringParams.ShutteringMode
        {
            get => EnsureInitialized(() => ShutteringMode);
            // NoShuttering is accepted even when AvailableShutteringModes lacks it; any other
            // value outside that list throws CameraShutteringParamsException and leaves the
            // detector's mode unchanged.
            set => EnsureInitialized(() =>
            {
                if (value != ShutteringMode.NoShuttering &&
                    !SupportedShutteringModes.Contains(value))
                {
                    throw new CameraShutteringParamsException($"Shuttering mode is not supported '{value}'.");
                }

                ShutteringMode = value;
            });
        }

        #endregion
    }
}
