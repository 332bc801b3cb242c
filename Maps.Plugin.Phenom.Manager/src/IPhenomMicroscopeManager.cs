using System;
using System.Threading;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Common phenom microscopes interface.
    /// This interface is in charge of managing all the acquisition operations with a Phenom microscope accordingly with a phenom profile.
    /// </summary>
    public interface IPhenomMicroscopeManager : IMicroscopeManager
    {
        /// <summary>
        /// Gets a value that tells if an external process is locking the instrument at the moment.
        /// </summary>
        bool IsLockedByExternalProcess { get; }

        /// <summary>
        /// Gets the scan rotation angle.
        /// </summary>
        Angle ScanRotationAngle { get; set; }

        /// <summary>
        /// Gets the stage limits; null while unknown.
        /// </summary>
        Limits<Position> StageLimits { get; }

        /// <summary>
        /// Raised when the stage limits changed.
        /// </summary>
        event EventHandler StageGeometryChanged;

        /// <summary>
        /// Gets a value that tells if MAPS is locking the instrument at the moment.
        /// </summary>
        bool IsLockedByThisMaps { get; }

        /// <summary>
        /// Gets the lock message.
        /// </summary>
        string LockMessage { get; }

        /// <summary>
        /// The exclusive lock state changed event.
        /// </summary>
        event EventHandler<ExclusiveAccessStatus> ExclusiveLockStateChanged;

        /// <summary>
        /// Event called when a working distance has changed on the instrument.
        /// </summary>
        event EventHandler<double?> WorkingDistanceChanged;

        /// <summary>
        /// Event called when the hfw limits change on the instrument.
        /// </summary>
        event EventHandler HfwLimitsChanged;

        /// <summary>
        /// The current working distance (if one is applied).
        /// </summary>
        double? WorkingDistance { get; }
        
        /// <summary>
        /// The current Phenom hfw limits in meters.
        /// </summary>
        Limits<double>? HfwLimits { get; }

        /// <summary>
        /// Sets a <see cref="PhenomWorld.Net.Phenom"/> object after the SEM is connected.
        /// </summary>
        /// <param name="phenom"> The object. </param>
        void SetPhenom(IPhenom phenom);

        /// <summary>
        /// Gets the actual Hfw in meters.
        /// </summary>
        /// <returns> The Hfw value (or null if the microscope is not connected). </returns>
        double? GetHfw();

        /// <summary>
        /// Gets the hfw limits in meters.
        /// </summary>
        /// <returns> The hfw limits of null if the microscope is not connected.</returns>
        Limits<double>? GetHfwLimits();

        /// <summary>
        /// Sets the new hfw of the Phenom.
        /// </summary>
        /// <param name="hfwInMeters"> The Hfw value in meters. </param>
        void SetHfw(double hfwInMeters);

        /// <summary>
        /// Sets the new working distance.
        /// </summary>
        /// <param name="workingDistanceInMeters"> The working distance value in meters. </param>
        void SetWorkingDistance(double workingDistanceInMeters);

        /// <summary>
        /// Sets the new vacuum state of the phenom.
        /// </summary>
        /// <param name="targetVacuum"> The new target vacuum. </param>
        void SetVacuum(Vacuum targetVacuum);

        /// <summary>
        /// Applies all the available parameters to the phenom.
        /// </summary>
        /// <param name="key"> Exclusive Access key. </param>
        /// <param name="acquisitionParameters"> The acquisition params to set. </param>
        /// <param name="parametersTracker"> The optional parameter tracker. </param>
        /// <param name="cancelToken"> The optional cancellation token. </param>
        void ApplyAcquisitionParameters(
            object key,
            IPhenomAcquisitionParameters acquisitionParameters,
            IApplyParametersTracker parametersTracker = null,
            CancellationToken? cancelToken = null);

        /// <summary>
        /// Gets the vacuum state.
        /// </summary>
        VacuumChargeReductionState GetVacuumState();

        /// <summary>
        /// Validates the vacuum.
        /// </summary>
        /// <param name="vacuum"> The vacuum to validate. </param>
        /// <returns>
        /// True if the vacuum is available.
        /// </returns>
        bool ValidateVacuum(Vacuum vacuum);

        /// <summary>
        /// Validates the detector mode.
        /// </summary>
        /// <param name="detectorMode"> The detector mode to validate. </param>
        /// <returns>
        ///     True if the detector mode is available.
        /// </returns>
        bool ValidateDetector(DetectorMode detectorMode);

        /// <summary>
        /// Runs auto contrast and brightness.
        /// AKA CCD.
        /// </summary>
        void RunAutoContrastBrightess();

        /// <summary>
        /// Runs auto focus.
        /// </summary>
        void RunAutoFocus();

        /// <summary>
        /// Grabs image from the source.
        /// </summary>
        /// <param name="key"> The exclusive access key. </param>
        /// <param name="acquisitionParameters"> The acquisition parameters to set if the flag is true.</param>
        /// <param name="applyAcquisitionParameters"> Flag to determine if the acquisition parameters need to be applied. </param>
        /// <param name="applyScanParameters"> Flag to determine if the scan parameters need to be applied. </param>
        /// <returns> The file path of the acquired image. </returns>
        string GrabImage(
           object key,
           IAcquisitionParameters acquisitionParameters,
           bool applyAcquisitionParameters,
           bool applyScanParameters);

        /// <summary>
        /// Throws exception if microscope is unavailable.
        /// </summary>
        void ThrowIfNotUnderSem();

        /// <summary>
        /// Applies the system parameters of the Phenom UI.
        /// </summary>
        /// <param name="key"> The exclusive access key. </param>
        /// <param name="acquisitionParameters"> The acquisition params to set. </param>
        void ApplySystemParameters(object key, IPhenomAcquisitionParameters acquisitionParameters);

        /// <summary>
        /// Applies the microscopes settings of the Phenom UI.
        /// </summary>
        /// <param name="acquisitionParameters"> The acquisition params to set. </param>
        void ApplyMicroscopeSettings(PhenomAcquisitionParameters acquisitionParameters);

        /// <summary>
        /// Creates an exclusive access lock.
        /// </summary>
        /// <returns> The phenom microscope lock object. </returns>
        PhenomMicroscopeLock CreateExclusiveLock();

        /// <summary>
        /// Grabs image from the nav cam.
        /// </summary>
        /// <param name="lockKey"> The lock key. </param>
        /// <returns> The acquisition result. </returns>
        PhenomImage GrabNavCam(object lockKey);
        
        /// <summary>
        /// Performs the post acquisition actions.
        /// </summary>
        /// <param name="pumpToHiVac"> Flag to determine if the microscope should pump to high vacuum. </param>
        /// <param name="moveToNavCam"> Flag to determinbe if the microscope should move the stage to the nav cam. </param>
        /// <param name="goToStandby"> Flag to determine if the microscope should go to standby mode. </param>
        void PerformPostAcquisitionActions(bool pumpToHiVac, bool moveToNavCam, bool goToStandby);

        /// <summary>
        /// Validates that an EDS detector is present and accessible.
        /// </summary>
        /// <param name="failureException"> The failure exception if it cannot be validated.</param>
        /// <returns>
        /// True if validated.
        /// </returns>
        bool ValidateEdsDetectorPresent(out Exception failureException);
    }
}
