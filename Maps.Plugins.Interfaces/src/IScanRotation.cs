/*
 * Microscope scan rotation: a settable angle with limits, a precision and support and settability
 * flags. Each changeable aspect raises its own change event.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Scan rotation of the microscope
    /// </summary>
    public interface IScanRotation
    {
        Angle ScanRotationAngle { get; set; }

        event EventHandler ScanRotationAngleChanged;

        bool IsScanRotationSupported { get; }

        /// <summary>
        /// Range the angle may take; ScanRotationLimitsChanged signals when it moves.
        /// </summary>
        Limits<Angle> ScanRotationLimits { get; }

        event EventHandler ScanRotationLimitsChanged;

        bool CanSetScanRotation { get; }

        event EventHandler CanSetScanRotationChanged;

        /// <summary>
        /// Smallest step the scan rotation angle can resolve.
        /// </summary>
        Angle ScanRotationAnglePrecision { get; }
    }
}
