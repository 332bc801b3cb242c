using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction
{
    /// <summary>
    /// The microscope behind the TEM manager: what each instrument mode can acquire.
    /// </summary>
    public interface IMicroscope
    {
        IMicroscopeAcquisition GetAcquisitionForMode(InstrumentMode instrumentMode);
    }

    public interface IMicroscopeAcquisition
    {
        /// <summary>
        /// The magnifications the camera offers in this mode, by index.
        /// </summary>
        IEnumerable<CameraMagnification> GetMagnificationsForCamera(string cameraName);
    }

    public class CameraMagnification
    {
        public CameraMagnification(int magnificationIndex, double magnificationValue, double fieldOfView)
        {
            MagnificationIndex = magnificationIndex;
            MagnificationValue = magnificationValue;
            FieldOfView = fieldOfView;
        }

        public int MagnificationIndex { get; }

        public double MagnificationValue { get; }

        /// <summary>
        /// The horizontal field of view of the camera at this magnification, in metres.
        /// </summary>
        public double FieldOfView { get; }
    }
}
