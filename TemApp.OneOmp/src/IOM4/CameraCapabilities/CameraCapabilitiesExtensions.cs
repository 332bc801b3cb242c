/*
 * Converts between the app's camera capability objects and the IOM4 acquisition COM interfaces. A
 * static table maps each supported CapAcquisitionMode to the GUID of its IOM interface.
 * ToIomInterfaceId looks modes up in that table, and GetCapAcquisitionModes filters it against
 * what an IAcquisitionFactory reports. The To... methods wrap an untyped IOM settings object in
 * the matching Cap class after checking its interface, throwing ArgumentException on a mismatch.
 * ToOmpFractionationType goes the other way, turning Cap fractionation settings back into OMP
 * fractionation objects. A detector counts as supporting capabilities just when its COM object
 * also implements IAcquisitionFactory.
 */
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Iom4AcquisitionRCW;
using OmpInterface = Rendario.Applications.Common.Omp.Interface;
using IOMIExposureSettingsTimeBased = Iom4AcquisitionRCW.IExposureSettingsTimeBased;
using IOMIAllFramesAsFractions = Iom4AcquisitionRCW.IAllFramesAsFractions;
using IOMIEquidistantFractions = Iom4AcquisitionRCW.IEquidistantFractions;
using IOMIVaridistantFractions = Iom4AcquisitionRCW.IVaridistantFractions;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using COMUtils = TemApp.Core.Utilities.Extensions.COMUtils;

    /// <summary>
    /// Contains extension methods for <see cref="ICapabilities"/> by using IOM types.
    /// </summary>
    public static class CameraCapabilitiesExtensions
    {
        /// <summary>
        /// Holds four entries, and each GUID is the COM interface id of the named RCW interface
        /// type. A mode missing from this table throws KeyNotFoundException in ToIomInterfaceId and
        /// is never produced by GetCapAcquisitionModes.
        /// </summary>
        private static Dictionary<CapAcquisitionMode, Guid> AvailableAcquisitionModes { get; } = new Dictionary<CapAcquisitionMode, Guid>
        {
            { CapAcquisitionMode.SingleAcquisition, typeof(ISingleAcquisition).GUID },
            { CapAcquisitionMode.DoseFractionRecording, typeof(IDoseFractionRecording).GUID },
            { CapAcquisitionMode.DoseFractionPreview, typeof(IDoseFractionPreview).GUID },
            { CapAcquisitionMode.ContinuousAcquisition, typeof(IContinuousAcquisition).GUID }
        };

        /// <summary>
        /// Defines whether the <see cref="IomAcquisitionCameraRCW.ICameraDetector2"/> supports Camera Capabilities or not.
        /// </summary>
        /// <param name="iomCamera">The IOM camera detector.</param>
        /// <returns>True if it is supported, false if not.</returns>
        public static bool SupportsCameraCapabilities(this IomAcquisitionCameraRCW.ICameraDetector2 iomCamera)
        {
            // A plain type test on the RCW: a COM object that also exposes IAcquisitionFactory
            // gives true. No other property of the detector is checked.
            return iomCamera is Iom4AcquisitionRCW.IAcquisitionFactory;
        }

        /// <summary>
        /// Gets the IOM ID of a <see cref="CapAcquisitionMode"/>.
        /// </summary>
        /// <param name="acquisitionMode">The acquisition mode.</param>
        /// <returns>Returns the IOM id of the acquisition mode.</returns>
        public static Guid ToIomInterfaceId(this CapAcquisitionMode acquisitionMode)
        {
            // For example, DoseFractionPreview returns typeof(IDoseFractionPreview).GUID. The
            // dictionary indexer throws for any key the table lacks.
            return AvailableAcquisitionModes[acquisitionMode];
        }

        /// <summary>
        /// Returns a IOM CameraCapabilities ICapExposureSettings created from an IOMI exposure settings.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="capCameraAcquisitionMode">A <see cref="ICapCameraAcquisitionMode"/> instance.</param>
        /// <param name="iomExposureSettings">An IOM Exposure Settings instance.</param>
        /// <returns>A <see cref="ICapExposureSettings"/> instance.</returns>
        public static ICapExposureSettings ToCapExposureSettings(this ExposureSettingsType type, ICapCameraAcquisitionMode capCameraAcquisitionMode, object iomExposureSettings)
        {
            // Only TimeBased is handled, and any other ExposureSettingsType throws
            // ArgumentOutOfRangeException.
            switch (type)
            {
                // Time based exposure settings
                case ExposureSettingsType.TimeBased:
                    {
                        // The as cast gives null both for a null argument and for an object
                        // without the time-based interface. Both cases throw ArgumentException
                        // showing the value actually passed.
                        var exposureSettingsTimeBased = iomExposureSettings as IOMIExposureSettingsTimeBased;
                        if (exposureSettingsTimeBased == null)
                        {
                            throw new ArgumentException(
                                $"{nameof(iomExposureSettings)} is not a {nameof(IOMIExposureSettingsTimeBased)} instance, it is: {iomExposureSettings}.");
                        }
                        // Wraps the typed IOM object together with the acquisition mode it belongs
                        // to.
                        return new CapExposureSettingsTimeBased(exposureSettingsTimeBased, capCameraAcquisitionMode, true);
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Retrieves the <see cref="ICapFractionationSettings"/> of a <see cref="OmpInterface.IFractionationType"/>.
        /// </summary>
        /// <param name="fractionationType">The fractionation type.</param>
        /// <param name="iomFractionationType">The IOM fractionation type.</param>
        /// <returns>A <see cref="ICapFractionationSettings"/> instance.</returns>
        public static ICapFractionationSettings ToCapFractionationSettings(this OmpInterface.IFractionationType fractionationType, object iomFractionationType)
        {
            // Dispatches on the runtime type of the OMP fractionation object, and the IOM object
            // must implement the matching IOM interface. A null fractionationType matches no type
            // pattern and falls to the default ArgumentOutOfRangeException.
            switch (fractionationType)
            {
                // Equidistant fractions
                case OmpInterface.IEquidistantFractionation equidistantFractionation:
                    {
                        var iomEquidistantFractions = iomFractionationType as IOMIEquidistantFractions;
                        if (iomEquidistantFractions == null)
                        {
                            throw new ArgumentException(
                                $"{nameof(iomFractionationType)} is not a {nameof(IOMIEquidistantFractions)} instance, it is: {iomFractionationType}.");
                        }
                        ICapFractionationSettingsEquidistant capFractionationSettings = new CapFractionationSettingsEquidistant(iomEquidistantFractions, true);
                        // When the OMP setting is disabled, the wrapper is returned without
                        // NumberOfFractions being assigned.
                        if (equidistantFractionation.Enabled)
                        {
                            capFractionationSettings.NumberOfFractions = equidistantFractionation.NumberOfFractions;
                        }
                        return capFractionationSettings;
                    }

                // Varidistant fractions
                case OmpInterface.IVaridistantFractionation varidistantFractionation:
                    {
                        var iomVaridistantFractions = iomFractionationType as IOMIVaridistantFractions;
                        if (iomVaridistantFractions == null)
                        {
                            throw new ArgumentException(
                                $"{nameof(iomFractionationType)} is not a {nameof(IOMIVaridistantFractions)} instance, it is: {iomFractionationType}.");
                        }
                        ICapFractionationSettingsVaridistant capFractionationSettings = new CapFractionationSettingsVaridistant(iomVaridistantFractions, true);
                        if (varidistantFractionation.Enabled)
                        {
                            // ToArray gives the setter a new array rather than the OMP collection
                            // itself. A disabled setting leaves DoseFractions unassigned, as in
                            // the equidistant case.
                            capFractionationSettings.DoseFractions = varidistantFractionation.DoseFractions.ToArray();
                        }
                        return capFractionationSettings;
                    }

                // AllFrames As Fractions
                case OmpInterface.IEerFractionation _:
                    {
                        var iomAllFramesAsFractions = iomFractionationType as IOMIAllFramesAsFractions;
                        if (iomAllFramesAsFractions == null)
                        {
                            throw new ArgumentException(
                                $"{nameof(iomFractionationType)} is not a {nameof(IOMIAllFramesAsFractions)} instance, it is: {iomFractionationType}.");
                        }
                        // The EER case carries no parameters here, so only the IOM object is
                        // wrapped.
                        return new CapFractionationSettingsAllFrames(iomAllFramesAsFractions, true);
                    }

                default:
                    throw new ArgumentOutOfRangeException(nameof(fractionationType), fractionationType, null);
            }
        }

        /// <summary>
        /// Returns a CameraCapabilities IFractionationType instance from a ICapFractionationSettings interface.
        /// </summary>
        /// <param name="capFractionationSettings">The <see cref="ICapFractionationSettings"/> instance.</param>
        /// <returns>The <see cref="OmpInterface.IFractionationType"/> instance.</returns>
        public static OmpInterface.IFractionationType ToOmpFractionationType(this ICapFractionationSettings capFractionationSettings)
        {
            // Null and the DefaultFractionationSettings singleton both map to null, meaning no OMP
            // fractionation. The check is by reference, so any other object is converted normally
            // even if it looks like the default.
            if (capFractionationSettings == null ||
                ReferenceEquals(capFractionationSettings, DefaultFractionationSettings.Instance))
            {
                return null;
            }
            // Switches on the Type property and then casts to the matching interface. A Type that
            // disagrees with the object's real interface throws InvalidCastException.
            switch (capFractionationSettings.Type)
            {
                case FractionationType.EquidistantFractionation:
                    {
                        var ret = new OmpInterface.EquidistantFractionation();
                        // For example, an equidistant setting with 10 fractions yields an
                        // EquidistantFractionation after SetNumberOfFractions(10).
                        ret.SetNumberOfFractions(((ICapFractionationSettingsEquidistant)capFractionationSettings).NumberOfFractions);
                        return ret;
                    }

                case FractionationType.VaridistantFractionation:
                    {
                        // The DoseFractions array is copied into a new List for the OMP object.
                        var ret = new OmpInterface.VaridistantFractionation()
                        {
                            DoseFractions = ((ICapFractionationSettingsVaridistant)capFractionationSettings).DoseFractions.ToList()
                        };
                        return ret;
                    }

                case FractionationType.AllFramesFractionation:
                    // AllFramesFractionation maps to EerFractionation, the reverse of the
                    // IEerFractionation case in ToCapFractionationSettings.
                    return new OmpInterface.EerFractionation();

                default:
                    // Any other Type value throws ArgumentOutOfRangeException naming the Type
                    // property.
                    throw new ArgumentOutOfRangeException(nameof(capFractionationSettings.Type), capFractionationSettings.Type, null);
            }
        }

        /// <summary>
        /// Returns a message that the optional feature of a IOM Acquisition Mode is not supported.
        /// </summary>
        /// <param name="acquisitionMode">The acquisition mode.</param>
        /// <param name="feature">The optional feature.</param>
        /// <param name="cameraName">The camera name.</param>
        /// <returns>A message.</returns>
        public static string GetNotSupportedMessage(this CapAcquisitionMode acquisitionMode, string feature, string cameraName)
        {
            // For example, DoseFractionPreview with feature "Binning" and camera "CamA" gives
            // "Binning is not supported for CamA in DoseFractionPreview mode".
            return $"{feature} is not supported for {cameraName} in {acquisitionMode} mode";
        }

        /// <summary>
        /// Gets all IOM Capabilities acquisition modes.
        /// </summary>
        /// <param name="iomAcquisitionFactory">The IOM acquisition factory.</param>
        /// <returns>An IEnumerable of <see cref="CapAcquisitionMode"/>.</returns>
        public static IEnumerable<CapAcquisitionMode> GetCapAcquisitionModes(this IAcquisitionFactory iomAcquisitionFactory)
        {
            // Runs as a lazy iterator: the factory is not asked anything until the result is
            // enumerated. Each enumeration queries it again, once per table entry, and results
            // come in dictionary enumeration order.
            foreach (KeyValuePair<CapAcquisitionMode, Guid> availableAcquisitionMode in AvailableAcquisitionModes)
            {
                // Copied into a local because get_SupportsAcquisitionMode takes the GUID by ref,
                // and a dictionary entry's value cannot be passed that way.
                Guid iomAcquisitionMode = availableAcquisitionMode.Value;
                if (iomAcquisitionFactory.get_SupportsAcquisitionMode(ref iomAcquisitionMode))
                {
                    yield return availableAcquisitionMode.Key;
                }
            }
        }
    }
}
