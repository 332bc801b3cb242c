// Stand-in for the PhenomWorld.Net microscope SDK: the Phenom connection object and its members the
// plug-in calls (modes, SEM parameters, stage, SEM and NavCam images, exclusive access, spectra).
// A connection reaches a stand-in instrument (PhenomStandInInstrument) that was started at the
// given address on this machine; with none answering there, the constructor throws.
using System;
using System.Collections.Generic;
using System.Threading;

namespace PhenomWorld.Net
{
    public interface IPhenom : IDisposable
    {
        string InstrumentID { get; }
        string Address { get; }
        VersionInfo VersionInfo { get; }

        event Action<InstrumentMode> InstrumentModeChanged;
        event Action<OperationalMode> OperationalModeChanged;
        event Action<double> FieldWidthChanged;
        event Action<double> SemWorkingDistanceChanged;
        event Action<StageModeAndPosition> StageModeAndPositionChanged;
        event Action<StageStroke> StageStrokeChanged;
        event Action<RangeD> FieldWidthRangeChanged;
        event Action<double> SemRotationChanged;
        event Action<SemViewingMode> SemViewingModeChanged;
        event Action<SemMode> SemDeviceModeChanged;
        event Action<RangeD> SemSpotSizeRangeChanged;
        event Action<RangeD> SemWorkingDistanceRangeChanged;
        event Action<double> SemContrastChanged;
        event Action<double> SemBrightnessChanged;
        event Action<bool, string> ExclusiveAccessStatusChanged;
        event Action<bool> ConnectedChanged;

        bool Connected();
        void WakeUp();
        void Load();
        void Activate();
        double GetSemAcquisitionTimeEstimate(ScanParams scanParams, bool includeOverhead);
        void Standby();
        void MoveToSem();
        void MoveToNavCam();
        InstrumentMode GetInstrumentMode();
        OperationalMode GetOperationalMode();
        SemMode GetSemDeviceMode();
        void GetExclusiveAccess(string message);
        void ReleaseExclusiveAccess();
        ExclusiveAccessStatus GetExclusiveAccessStatus();
        double GetHFW();
        void SetHFW(double meters);
        RangeD GetHFWRange();
        double GetSemWD();
        void SetSemWD(double meters);
        RangeD GetSemWDRange();
        double GetSemHighTension();
        void SetSemHighTension(double volts);
        RangeD GetSemHighTensionRange();
        double GetSemSpotSize();
        void SetSemSpotSize(double spotSize);
        RangeD GetSemSpotSizeRange();
        double GetSemRotation();
        void SetSemRotation(double radians);
        double GetSemBrightness();
        void SetSemBrightness(double value);
        double GetSemContrast();
        void SetSemContrast(double value);
        void SemAutoFocus();
        void SemAutoContrastBrightness();
        SemViewingMode GetSemViewingMode();
        void SetSemViewingMode(SemViewingMode mode);
        PhenomImage SemAcquireImage(ScanParams scanParams);
        PhenomImage SemGetLiveImageCopy();
        PhenomImage NavCamGetOverviewImage();
        void NavCamUpdateOverviewImage();
        StageStroke GetStageStroke();
        StageModeAndPosition GetStageModeAndPosition();
        void MoveTo(double x, double y);
        VacuumChargeReductionState SemGetVacuumChargeReductionState();
        void SemSetTargetVacuumChargeReduction(VacuumChargeReduction target);
        bool SemIsVacuumChargeReductionAllowed(VacuumChargeReduction target);
        bool SemHasSed();
        bool SemHasDetectorMixing();
        SedState SemGetSedState();
        double SemGetRemainingTimeToEnableSed();
        void SemEnableSed();
        void SemDisableSed();
        void SemWaitForSedEnabled();
        void SemWaitForSedDisabled();
        Edx.Spectrum AcquireSpectrum(double time, Edx.EdxTimeType timeType);
    }

    /// <summary>A connection to the instrument at an address.</summary>
    public class Phenom : IPhenom
    {
        private PhenomStandInInstrument instrument;

        public Phenom(string address) : this(address, null, null)
        {
        }

        public Phenom(string address, string user, string password)
        {
            instrument = PhenomStandInInstrument.Find(address)
                ?? throw new PhenomException($"No Phenom instrument answers at {address}.", PhenomErrorCode.Unreachable);
            if (instrument.User != null && (instrument.User != user || instrument.Password != password))
                throw new PhenomException("Access denied.", PhenomErrorCode.AccessDenied);
            Address = address;
            instrument.Connections.Add(this);
        }

        internal PhenomStandInInstrument Instrument => instrument ?? throw new PhenomException("Not connected.", PhenomErrorCode.CommunicationError);

        public string InstrumentID => Instrument.InstrumentID;
        public string Address { get; }
        public VersionInfo VersionInfo => Instrument.VersionInfo;

        public event Action<InstrumentMode> InstrumentModeChanged;
        public event Action<OperationalMode> OperationalModeChanged;
        public event Action<double> FieldWidthChanged;
        public event Action<double> SemWorkingDistanceChanged;
        public event Action<StageModeAndPosition> StageModeAndPositionChanged;
        public event Action<StageStroke> StageStrokeChanged;
        public event Action<RangeD> FieldWidthRangeChanged;
        public event Action<double> SemRotationChanged;
        public event Action<SemViewingMode> SemViewingModeChanged;
        public event Action<SemMode> SemDeviceModeChanged;
        public event Action<RangeD> SemSpotSizeRangeChanged;
        public event Action<RangeD> SemWorkingDistanceRangeChanged;
        public event Action<double> SemContrastChanged;
        public event Action<double> SemBrightnessChanged;
        public event Action<bool, string> ExclusiveAccessStatusChanged;
        public event Action<bool> ConnectedChanged;

        public void Dispose()
        {
            if (instrument != null)
            {
                instrument.Connections.Remove(this);
                instrument = null;
                ConnectedChanged?.Invoke(false);
            }
        }

        public bool Connected() => instrument != null && instrument.Connections.Contains(this);

        /// <summary>Loads the sample: from standby the instrument wakes up at the load position.</summary>
        public void Load() => WakeUp();

        /// <summary>Activates the instrument and brings it into SEM mode.</summary>
        public void Activate()
        {
            WakeUp();
            MoveToSem();
        }

        /// <summary>Seconds a SEM image takes: 1 microsecond per pixel per frame, plus 0.5 s overhead when asked.</summary>
        public double GetSemAcquisitionTimeEstimate(ScanParams scanParams, bool includeOverhead)
        {
            Validate(scanParams);
            double seconds = 1e-6 * scanParams.Size.Width * scanParams.Size.Height * scanParams.FrameCount * (scanParams.Hdr ? 2 : 1);
            return includeOverhead ? seconds + 0.5 : seconds;
        }

        public void WakeUp()
        {
            Instrument.InstrumentMode = InstrumentMode.Sem;
            if (Instrument.OperationalMode == OperationalMode.Standby || Instrument.OperationalMode == OperationalMode.Unknown)
                SetOperationalMode(OperationalMode.Loadpos);
            InstrumentModeChanged?.Invoke(InstrumentMode.Sem);
        }

        public void Standby()
        {
            Instrument.InstrumentMode = InstrumentMode.Standby;
            SetOperationalMode(OperationalMode.Standby);
            InstrumentModeChanged?.Invoke(InstrumentMode.Standby);
        }

        public void MoveToSem()
        {
            CheckAwake();
            SetOperationalMode(OperationalMode.Sem);
            Instrument.SemMode = SemMode.EbicDigital;
            SemDeviceModeChanged?.Invoke(SemMode.EbicDigital);
        }

        public void MoveToNavCam()
        {
            CheckAwake();
            SetOperationalMode(OperationalMode.NavCam);
        }

        public InstrumentMode GetInstrumentMode() => Instrument.InstrumentMode;
        public OperationalMode GetOperationalMode() => Instrument.OperationalMode;
        public SemMode GetSemDeviceMode() => Instrument.OperationalMode == OperationalMode.Sem ? Instrument.SemMode : SemMode.Blocked;

        public void GetExclusiveAccess(string message)
        {
            var status = Instrument.Exclusive;
            if (status.IsExclusive && status.Message != message)
                throw new PhenomException("Instrument locked by " + status.Message);
            Instrument.Exclusive = new ExclusiveAccessStatus { IsExclusive = true, Message = message };
            ExclusiveAccessStatusChanged?.Invoke(true, message);
        }

        public void ReleaseExclusiveAccess()
        {
            Instrument.Exclusive = new ExclusiveAccessStatus { IsExclusive = false, Message = string.Empty };
            ExclusiveAccessStatusChanged?.Invoke(false, string.Empty);
        }

        public ExclusiveAccessStatus GetExclusiveAccessStatus() => new ExclusiveAccessStatus { IsExclusive = Instrument.Exclusive.IsExclusive, Message = Instrument.Exclusive.Message };

        public double GetHFW() => Instrument.Hfw;
        public void SetHFW(double meters) { Instrument.Hfw = Clamp(meters, Instrument.HfwRange); FieldWidthChanged?.Invoke(Instrument.Hfw); }
        public RangeD GetHFWRange() => Instrument.HfwRange;
        public double GetSemWD() => Instrument.WorkingDistance;
        public void SetSemWD(double meters) { Instrument.WorkingDistance = Clamp(meters, Instrument.WdRange); SemWorkingDistanceChanged?.Invoke(Instrument.WorkingDistance); }
        public RangeD GetSemWDRange() => Instrument.WdRange;
        public double GetSemHighTension() => Instrument.HighTension;
        public void SetSemHighTension(double volts) => Instrument.HighTension = Clamp(volts, Instrument.HighTensionRange);
        public RangeD GetSemHighTensionRange() => Instrument.HighTensionRange;
        public double GetSemSpotSize() => Instrument.SpotSize;
        public void SetSemSpotSize(double spotSize) => Instrument.SpotSize = Clamp(spotSize, Instrument.SpotSizeRange);
        public RangeD GetSemSpotSizeRange() => Instrument.SpotSizeRange;
        public double GetSemRotation() => Instrument.Rotation;
        public void SetSemRotation(double radians) { Instrument.Rotation = radians; SemRotationChanged?.Invoke(radians); }
        public double GetSemBrightness() => Instrument.Brightness;
        public void SetSemBrightness(double value) { Instrument.Brightness = value; SemBrightnessChanged?.Invoke(value); }
        public double GetSemContrast() => Instrument.Contrast;
        public void SetSemContrast(double value) { Instrument.Contrast = value; SemContrastChanged?.Invoke(value); }

        /// <summary>Focuses: the working distance goes to the sample height under the beam.</summary>
        public void SemAutoFocus()
        {
            CheckSem();
            SetSemWD(Instrument.SampleHeightAt(Instrument.StageX, Instrument.StageY));
        }

        /// <summary>Sets contrast and brightness so that the image's grey values fill the range.</summary>
        public void SemAutoContrastBrightness()
        {
            CheckSem();
            SetSemContrast(0.5);
            SetSemBrightness(0.5);
        }

        public SemViewingMode GetSemViewingMode() => new SemViewingMode { ScanMode = Instrument.ScanMode, ScanParams = Instrument.LiveScanParams.Clone() };

        public void SetSemViewingMode(SemViewingMode mode)
        {
            Validate(mode.ScanParams);
            Instrument.ScanMode = mode.ScanMode;
            Instrument.LiveScanParams = mode.ScanParams.Clone();
            SemViewingModeChanged?.Invoke(GetSemViewingMode());
        }

        public PhenomImage SemAcquireImage(ScanParams scanParams)
        {
            CheckSem();
            Validate(scanParams);
            return Instrument.RenderSem(scanParams);
        }

        public PhenomImage SemGetLiveImageCopy()
        {
            CheckSem();
            return Instrument.RenderSem(Instrument.LiveScanParams);
        }

        public PhenomImage NavCamGetOverviewImage() => Instrument.NavCamImage;

        public void NavCamUpdateOverviewImage()
        {
            if (Instrument.OperationalMode != OperationalMode.NavCam)
                throw new PhenomException("Not in NavCam mode.");
            Instrument.NavCamImage = Instrument.RenderNavCam();
        }

        public StageStroke GetStageStroke() => Instrument.Stroke;

        public StageModeAndPosition GetStageModeAndPosition() => new StageModeAndPosition
        {
            Mode = Instrument.OperationalMode == OperationalMode.NavCam ? StageMode.NavCam : StageMode.Sem,
            Position = new PointD(Instrument.StageX, Instrument.StageY)
        };

        public void MoveTo(double x, double y)
        {
            CheckAwake();
            var stroke = Instrument.Stroke;
            if (x < stroke.SemX.Min || x > stroke.SemX.Max || y < stroke.SemY.Min || y > stroke.SemY.Max)
                throw new PhenomException("Position outside of the stage stroke.");
            Instrument.StageX = x;
            Instrument.StageY = y;
            StageModeAndPositionChanged?.Invoke(GetStageModeAndPosition());
        }

        public VacuumChargeReductionState SemGetVacuumChargeReductionState() => new VacuumChargeReductionState { Target = Instrument.Vacuum, IsStable = true, PressureEstimate = Instrument.Vacuum == VacuumChargeReduction.VACUUM_HIGH ? 0.1 : Instrument.Vacuum == VacuumChargeReduction.VACUUM_MEDIUM ? 10 : 60 };

        public void SemSetTargetVacuumChargeReduction(VacuumChargeReduction target)
        {
            if (!SemIsVacuumChargeReductionAllowed(target))
                throw new PhenomException("Vacuum level not allowed.");
            Instrument.Vacuum = target;
        }

        public bool SemIsVacuumChargeReductionAllowed(VacuumChargeReduction target) => target != VacuumChargeReduction.Off || Instrument.HasSed;
        public bool SemHasSed() => Instrument.HasSed;
        public bool SemHasDetectorMixing() => Instrument.HasSed;
        public SedState SemGetSedState() => Instrument.SedState;
        public double SemGetRemainingTimeToEnableSed() => 0;

        public void SemEnableSed()
        {
            if (!Instrument.HasSed || Instrument.Vacuum != VacuumChargeReduction.Off)
                throw new PhenomException("SED not available.");
            Instrument.SedState = SedState.Enabled;
        }

        public void SemDisableSed() => Instrument.SedState = SedState.Stopped;
        public void SemWaitForSedEnabled() { }
        public void SemWaitForSedDisabled() { }

        /// <summary>A spectrum of the whole field of view.</summary>
        public Edx.Spectrum AcquireSpectrum(double time, Edx.EdxTimeType timeType)
        {
            if (!Instrument.HasEdx)
                throw new EdxException("No EDS detector attached.");
            CheckSem();
            return Instrument.SpectrumOfRegion(new RectangleD(-0.5, -0.5, 1, 1), Math.Max(time, 0.1), 8);
        }

        private void SetOperationalMode(OperationalMode mode)
        {
            Instrument.OperationalMode = mode;
            OperationalModeChanged?.Invoke(mode);
        }

        private void CheckAwake()
        {
            if (Instrument.InstrumentMode != InstrumentMode.Sem)
                throw new PhenomException("Instrument is not awake.");
        }

        private void CheckSem()
        {
            if (Instrument.OperationalMode != OperationalMode.Sem)
                throw new PhenomException("Instrument is not in SEM mode.");
        }

        private static void Validate(ScanParams scanParams)
        {
            if (scanParams == null || scanParams.Size.Width <= 0 || scanParams.Size.Height <= 0 || scanParams.FrameCount <= 0)
                throw new ArgumentException("Invalid scan parameters.");
        }

        private static double Clamp(double value, RangeD range) => Math.Min(range.Max, Math.Max(range.Min, value));
    }

    /// <summary>Writes image pixels to a file (TIFF) without metadata.</summary>
    public static class ImageIO
    {
        public static void Save(ImageData image, string path) => PhenomImageIO.SaveAsTiff(new PhenomImage(image, null), path);
    }

    /// <summary>Finds instruments on the network: here, the stand-in instruments started on this machine.</summary>
    public static class PhenomDiscoverRequest
    {
        public static IEnumerable<PhenomIdentifier> FindPhenoms() => PhenomStandInInstrument.Identifiers();
    }

    /// <summary>A stream of live images from the instrument.</summary>
    public class ImageSource : IDisposable
    {
        private readonly IPhenom phenom;
        private volatile bool closed;

        public ImageSource(IPhenom phenom)
        {
            this.phenom = phenom;
        }

        public event Action<PhenomImage> ImageUpdate;

        /// <summary>Sends live frames until <see cref="Close"/>.</summary>
        public void Run()
        {
            closed = false;
            while (!closed)
            {
                ImageUpdate?.Invoke(phenom.SemGetLiveImageCopy());
                Thread.Sleep(100);
            }
        }

        public void Close() => closed = true;

        public void Dispose() => Close();
    }
}
