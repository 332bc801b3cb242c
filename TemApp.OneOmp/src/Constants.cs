using System;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace TemApp.OneOmp
{
    /// <summary> This class contains OneOmp constants and timeouts.  </summary>
    public static class Constants
    {
        /// <summary> Name of this OneOMP layer </summary>
        public static string LogOriginator => "OneOmp";

        /// <summary> Not supported by IOM </summary>
        public static string NotSupportedByIOM => "Not supported by IOM.";

        /// <summary> Reason not available. </summary>
        public static string ReasonNotAvailable => "Reason not available";

        /// <summary> Only supported by Cameras that support 'IOM Camera Capabilities' </summary>
        public static string OnlySupportedByCapCameras => "Only supported by Cameras that support 'IOM Camera Capabilities'";

        /// <summary> Name of the application </summary>
        public static string OneView => "OneView";

        /// <summary> Gets the name of the detector falcon. </summary>
        /// <value> The name of the detector falcon. </value>
        public static string DetectorNameFalcon => "BM-Falcon";

        /// <summary> Name of the commercial component ceta aton. </summary>
        public static string CommercialNameCetaAton => "Ceta Aton";

        /// <summary> Name of the commercial component falcon 4. </summary>
        public static string CommercialNameFalcon4 => "Falcon 4";

        /// <summary> Name of the commercial component falcon 4 i. </summary>
        public static string CommercialNameFalcon4i => "Falcon 4i";

        /// <summary> Name of the commercial component falcon 5. </summary>
        public static string CommercialNameFalcon5 => "Falcon 5";

        /// <summary> Name of the commercial component falcon c. </summary>
        public static string CommercialNameFalconC => "Falcon C";

        /// <summary> Name of the commercial component dragon fly3. </summary>
        public static string CommercialNameDragonFly3 { get; set; } = "Dragonfly 3";

        /// <summary> Names of the commercial component ceta f. </summary>
        public static string[] CommercialNamesCetaF { get; } = new string[] { "Ceta-F speed", "Ceta-F" };

        #region StageReadyTimeout

        /// <summary>
        /// The default timeout for stage ready. Timeout is expressed as 'poll attempts' but the value still needs to be initialized.
        /// Implementation Note: Low timeout gets overwritten by the calling code.
        /// </summary>
        public static TimeSpan StageReadyTimeout { get; internal set; } = TimeSpan.FromMilliseconds( 500);

        /// <summary> The interval between which stage ready is polled. </summary>
        public static TimeSpan StageReadyInterval { get; } = TimeSpan.FromMilliseconds( 100);

        #endregion

        #region ApertureMechanismPollingTimeout

        /// <summary> The aperture mechanism polling timeout. </summary>
        public static TimeSpan ApertureMechanismPollingTimeout { get; } = TimeSpan.FromSeconds( 10);
        /// <summary>
        /// Interval between polls of the aperture mechanism; 10 s timeout at 100 ms gives at most
        /// about 100 polls.
        /// </summary>
        public static TimeSpan ApertureMechanismPollingInterval { get; } = TimeSpan.FromMilliseconds( 100);

        #endregion

        #region BufferCycleCheck

        /// <summary>
        /// Interval at which the buffer cycle state is checked.
        /// </summary>
        public static TimeSpan BufferCycleCheckInterval { get; } = TimeSpan.FromMilliseconds( 500);

        #endregion

        #region PiezoStage

        /// <summary>
        /// Time the piezo stage is given to settle after a move before it is used again.
        /// </summary>
        public static TimeSpan PiezoStageSettlingTime { get; } = TimeSpan.FromMilliseconds( 100);

        /// <summary>
        /// Upper bound on waiting for the dewar; kept in minutes because the operation is slow.
        /// </summary>
        public static TimeSpan DewarTimeout { get; } = TimeSpan.FromMinutes(25);

        #endregion

        #region AutoLoader

        /// <summary> Time to wait before giving up on initializing AutoLoader (empiric valuee) </summary>
        public static TimeSpan AutoLoaderInitializeTimeout { get; } = TimeSpan.FromSeconds(5);

        /// <summary> Time to wait before giving up on (un)loading the AutoLoader (empiric value) </summary>
        public static TimeSpan AutoLoaderLoadUnloadTimeout { get; } = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Pause between AutoLoader retries; with the 1 s load/unload timeout this allows about 5
        /// attempts.
        /// </summary>
        public static TimeSpan AutoLoaderRetryInterval { get; } = TimeSpan.FromMilliseconds(200);

        #endregion

        #region VacuumPressure

        /// <summary> Time to wait for turbo pump to roll-out </summary>
        public static TimeSpan TurboPumpRollOutDelay { get; } = TimeSpan.FromSeconds(30);

        #endregion

        #region AutoScreeningStevi

        /// <summary> The screen polling interval </summary>
        public static TimeSpan ScreenPollingInterval { get; } = TimeSpan.FromMilliseconds(250);

        /// <summary> The maximum wait time when for polling for the screen </summary>
        public static TimeSpan ScreenPollingMaximumWaitTime { get; } = TimeSpan.FromSeconds(10);

        #endregion

        #region SaveAlignments

        /// <summary> The save alignments to file timeout. </summary>
        public static TimeSpan SaveAlignmentsToFileTimeout { get; } = TimeSpan.FromSeconds(100);

        /// <summary> The save alignments to file poll interval. </summary>
        public static TimeSpan SaveAlignmentsToFilePollInterval { get; } = TimeSpan.FromMilliseconds(200);

        #endregion

        #region Camera

        /// <summary> The indication time (in s) needed for the CameraLength to stabilize. 1 second seems too less.</summary>
        public static double CameraLengthStabilizationTimeInSeconds => 5;
        /// <summary> Magnification in iom uses a fixed fov. Pixelsize therefor grows linear with the magnification.
        /// default: 0.1, <see cref="MagnificationFovFactor"/> </summary>
        public static double MagnificationFovFactor => 0.1;

        /// <summary>
        /// Tolerance for comparing energy filter voltages as doubles; values closer than this count
        /// as equal.
        /// </summary>
        public static double EnergyFilterVoltageTolerance => 0.000000001;

        /// <summary> Falcon Electron Counting (EC) data has been observed to be acquired with a red-shifted 
        /// electron energy loss spectrum when low-dose rates are adopted. In our tests this effect can be 
        /// detected when dose rates are below about 0.6 electrons/pixel/second. Data acquired at or above 
        /// this dose rate does not show any energy shift. While care should be taken to avoid this issue in 
        /// production-mode data acquisition, in practice this is potentially hard to control as a perfect 
        /// match between dose rate and Electron Counting streaming is not easy to achieve by manual tuning
        /// of parameters such as illumination beam current. To avoid this situation, the application software
        /// (OneView) should multiply the streaming frequency as required to achieve a band of "yellow dose rates" 
        /// between 0.6 and 1 electrons/pixel/second: a factor of 6 suffices to achieve this in most normal
        ///  conditions. This optimized operation mode could benefit from this factor of 6, which should be applied 
        /// when reading out the plugged out of Electron Counting streaming frequency. However, the option should 
        /// exist to force the streaming frequency to have n unitary multiplier for experts to be able to obtain 
        /// red-shifted data for specific purposes on their own testing. <see cref="FalconECMultiplierForAlignedFractions"/>
        /// </summary>
        public static int FalconECMultiplierForAlignedFractions => 6;
        /// <summary>
        /// Upper end, in electrons/pixel/second, of the dose rate band that the EC multiplier aims
        /// for.
        /// </summary>
        public static double FalconECOptimalECDoseRate => 1;

        /// <summary>Get the time (in s) for the fraction of the given DDD detector. </summary>
        public static double DefaultFrameTimeK2 => 1 / 40.0;
        /// <summary>
        /// Default K3 frame time in seconds; 1/75 is about 13.3 ms per frame, against 25 ms for K2
        /// at 1/40.
        /// </summary>
        public static double DefaultFrameTimeK3 => 1.0 / 75.0;

        #endregion

        //Balance EBeam charge regularly
        /// <summary> The appsettings key to enable or disable charge balance functionality </summary>
        public static string AppSettingsAfisEnabledConfigKey => "AfisEnabled";

        /// <summary> Appsettings key to specify distance at keepaway. </summary>
        public static string AppSettingsKeepAwayDistanceConfigKey => "KeepAwayDistance";
        /// <summary>
        /// Appsettings key for showing the Flucam.
        /// </summary>
        public static string ShowFlucamKey => "ShowFlucam";

        /// <summary> Empiric observations on safe keep away distance to protect sample from ebeam. </summary>
        public static double DefaultKeepAwayDistance => 0.00002;


        /// <summary>
        /// Default stage field of view, in the same unit as the keep-away distance.
        /// </summary>
        public static double DefaultStageFieldOfView => 0.002;

        /// <summary>
        /// Known TEM server versions; the factory only compares against TEM717, and older servers
        /// are rejected before any instrument is created.
        /// </summary>
        public static Version TEM714 { get; } = new Version(7, 14);
        public static Version TEM715 { get; } = new Version(7, 15);
        public static Version TEM716 { get; } = new Version(7, 16);
        public static Version TEM717 { get; } = new Version(7, 17);
        public static Version TEM719 { get; } = new Version(7, 19);
        public static Version TEM722 { get; } = new Version(7, 22);

        /// <summary>
        /// Sign per axis for piezo moves; 1 keeps the commanded direction and -1 would invert that
        /// axis.
        /// </summary>
        public static int PiezoDirectionX => 1;

        public static int PiezoDirectionY => 1;

        public static int PiezoDirectionZ => 1;

        /// <summary>
        /// Upper bound on the scan resolution, in pixels.
        /// </summary>
        public static int MaxSupportedScanResolution => 4196;

        /// <summary>
        /// Spot dwell time; the unit is not stated here, while the other double-valued times in
        /// this class are in seconds.
        /// </summary>
        public static double SpotDwellTime => 0.5;

        /// <summary>
        /// Cartridge indices run 0 to 11, so there are 12 positions.
        /// </summary>
        public static int MaxCartridgeIndex => 11; //zero based

        /// <summary>
        /// Version compares major, minor, build and revision in that order, so 7.10.0.48767 is
        /// accepted but 7.10.0.48766 is not. A two-part Version such as 7.12 has build and revision
        /// -1, so every 7.12.x.y compares as at least 7.12.
        /// </summary>
        public static Version MinimalVersionForCap { get; } = new Version(7, 10, 0, 48767);
        public static Version MinimalVersionForCapVaridistant { get; } = new Version(7, 11, 0, 48853);
        public static Version MinimalVersionForCapContinuousAcquisition { get; } = new Version(7, 11, 0, 48950);
        public static Version MinimalVersionForCapEquidistantCompression { get; } = new Version(7, 12);
        public static Version MinimalVersionForCapDoseSensitiveInformation { get; } = new Version(7, 13);
        public static Version MinimalVersionForPixelatingDetectors { get; } = new Version(7, 15);
        public static Version MinimalVersionForCetaAton { get; } = new Version(7, 17);
        public static Version MinimalVersionForEelsDetectors { get; } = new Version(7, 23);
        /// <summary>
        /// Both lists check only against the TEM server version; note DragonFly3 needs 7.22 while
        /// EELS detectors need 7.23.
        /// </summary>
        public static Version MinimalVersionForDragonFly3 { get; } = new Version(7, 22);

        #region AcquisitionKeys
        /// <summary>
        /// Fixed numbers used as keys when building acquisitions; they must match the values the
        /// receiving side expects.
        /// </summary>
        public static double SpotAutoFinderSpot => 6;

        public static int DiffractionParallelPatternScript => 7;

        public static int DiffractionParallelPatternActive => 0;

        public static int RealDarkState => 0;

        public static int RealActiveState => 1;

        public static int DarkRef => 4;

        public static int GainRef => 5;
        #endregion

        #region TalosBeamBlanker
        /// <summary>Default settling time for (un)blanking the beam e.g. when switching exposure times </summary>
        public static double DefaultFastBeamBlankerUnBlankSettlingTimeInSeconds => 0.1;

        /// <summary>Modeless uses fast beam blanker for STEM and EFTEM mode</summary>
        /// Empiric chosen settling time for Talos
        public static double TalosBeamBlankerUnBlankSettlingTimeInSeconds => 0.2;
        #endregion

        /// <summary> Standard extension for Aligment files</summary>
        public static string AlignmentsFileExtension => ".alg";

        /// <summary> The timeout of a vacuum on </summary>
        public static TimeSpan VacuumOnTimeout { get; } = TimeSpan.FromMinutes(20);

        /// <summary> The time to wait between vacuum checks during a vacuum on </summary>
        public static TimeSpan VacuumOnInterval { get; } = TimeSpan.FromSeconds(20);

        /// <summary> The timeout for offloading jobs from ETD </summary>
        public static TimeSpan JobOffloadTimeout { get; internal set; } = TimeSpan.FromMinutes(10);

        /// <summary> The polling interval for offloading jobs from ETD </summary>
        public static TimeSpan JobOffloadPollInterval { get; } = TimeSpan.FromSeconds(1);

        /// <summary> The timespan between polling for StartTransfer. </summary>
        public static TimeSpan StartTransferTimeout { get; } = TimeSpan.FromSeconds(30);

        #region Autoloader

        /// <summary> The polling interval while waiting for sample (un)loading </summary>
        public static TimeSpan SampleLoadingPollInterval { get; } = TimeSpan.FromMilliseconds(500);

        /// <summary> A completed task containing a "Ok" result. </summary>
        public static Task<Result> CompletedResultTask { get; } = Task.FromResult<Result>(Result.Ok());

        #endregion

        #region Fractions

        /// <summary> The phase index used when there is no current phase</summary>
        public static int NoCurrentPhaseIndex => -1;

        #endregion

        #region Fractions Image Storage

        /// <summary> Hardcoded path of the root storage.</summary>
        public static string ZENVETORootStoragePath => "\\\\192.168.10.2\\OffloadData";

        #endregion

        #region Fractions Image Maetadata

        /// <summary> The post fix of the fractions (aligned or unaligned) </summary>
        public static string FractionsPostFix => "_Fractions";

        /// <summary> The post fix of the dark ref</summary>
        public static string DarkReferencePostFix => "_DarkReference";

        /// <summary> The post fix of the gain ref</summary>
        public static string GainReferencePostFix => "_GainReference";

        /// <summary> The post fix of an EER acquisition.</summary>
        public static string EERPostFix => "_EER";

        #endregion
        #region De412k
        /// <summary> The Status detail message we get when the device protection is not active, or not installed, or not supported </summary>
        public static string DeviceProtectionNotActive => "Device protection not active";

        /// <summary>The status detail message we get when dose protector was triggered</summary>
        public static string DoseProtectorActive => "Dose protector activated. Please adjust optics settings.";

        /// <summary> The default aperture name</summary>
        public static string DefaultApertureName => "None";
        #endregion

        /// <summary>
        /// The column capabilities of the illumination modes, by the names of the server's
        /// configuration capabilities.
        /// </summary>
        public static class IlluminationMode
        {
            /// <summary> Microprobe (D mode) </summary>
            public const string D = "D";
            /// <summary> Fringe-free illumination </summary>
            public const string FF = "FF";
            /// <summary> XL mode </summary>
            public const string XL = "XL";
        }
    }
}
