/*
 * Keeps the EDS acquisition timing values of one tile layer (dwell time, frame time, acquisition
 * time, frame count and EDS pixel size) consistent with each other and checked against that
 * layer's limits. Assigning a tile layer fetches its EDS parameters, SEM acquisition parameters
 * and limits, and subscribes to change events on the layer and on both parameter objects. Dwell
 * time is the pivot: an edited acquisition or frame time is turned into a dwell time, and a valid
 * dwell time then recomputes the other two. Any change on the EDS parameters restarts a 200 ms
 * one-shot timer whose elapse reloads dwell and frame count on the dispatcher. The constructor
 * calls Initialize, so overridden hooks run before a derived constructor's body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.SEM.API.DataServices;
using Maps.Plugins.ViewModels.EdsAcquisitionsParameters;

using Maps.Common.Extensions;
using Maps.Common.PerseusBase;
using Maps.Common.Types;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels.Validation.Base;

using PropertyChanged;

namespace Maps.Plugin.ChemiSem.ViewModels
{
    public abstract class TileSetEdsParametersBaseViewModel : ValidationViewModelBase, IEdsParametersViewModel, IDisposable
    {
        #region Properties
        /// <summary>
        /// Guards the disposed check together with the timer's Stop and Start, because Elapsed is
        /// raised on a thread-pool thread while Debounce and disposal run on the caller's thread.
        /// </summary>
        private readonly object lockDebounceTimer = new object();
        protected ITileLayer currentTileLayer;
        protected IEdsParameters edsParameters;
        protected IChemiSemTileLayerLimits chemiSemTileLayerLimits;
        protected ISemApiAcquisitionParameters semApiAcquisitionParameters;
        protected readonly IMixedLoggingService loggingService;
        protected readonly IEdsParametersProvider edsParametersProvider;
        protected readonly IProcessingJobDirector processingJobDirector;
        protected readonly IDispatcherService dispatcherService;
        private readonly Timer debounceTimer;

        /// <summary>
        /// EvaluateResolution picks from these two by aspect ratio. The first entry is also what
        /// SelectedResolution returns while the EDS parameters hold no map resolution.
        /// </summary>
        private readonly List<ScanResolution> AvailableResolutions = new List<ScanResolution>()
        {
            new ScanResolution(512, 442),
            new ScanResolution(768, 512)
        };

        /// <summary>
        /// Static, so the lock state is shared by every instance of this class and its subclasses.
        /// Toggling it in one view model changes how CalculateTime behaves in all of them.
        /// </summary>
        private static bool acquisitionTimeLocked = true;
        protected double dwellTime;
        /// <summary>
        /// The new value is always stored and announced, even when invalid, so the validation rule
        /// can flag it. Only a valid value reaches the EDS parameters and recomputes the other
        /// times. The delta comparison keeps float noise from recalculated values from re-entering
        /// this chain.
        /// </summary>
        public double DwellTime
        {
            get => dwellTime;
            set
            {
                if (!dwellTime.DoubleEqualsWithDelta(value))
                {
                    dwellTime = value;
                    OnPropertyChanged(nameof(DwellTime));

                    if (ValidateDwell(value, out string _))
                        OnDwellTimeSet(value);
                }
            }
        }

        protected double acquisitionTime;
        /// <summary>
        /// A valid acquisition time is turned back into a dwell time through the DwellTime setter.
        /// That setter then rewrites acquisition and frame time from the rounded dwell, so the
        /// displayed value can shift slightly.
        /// </summary>
        public double AcquisitionTime
        {
            get => acquisitionTime;
            set
            {
                if (!acquisitionTime.DoubleEqualsWithDelta(value))
                {
                    acquisitionTime = value;
                    OnPropertyChanged(nameof(AcquisitionTime));

                    if (ValidateAcquisitionTime(value, out string _))
                        OnAcquisitionTimeSet(value);
                }
            }
        }

        protected double frameTime;
        /// <summary>
        /// A valid frame time likewise becomes a dwell time, e.g. 50 s over a 500×400 scan gives 50
        /// / 200000 = 0.00025 s.
        /// </summary>
        public double FrameTime
        {
            get => frameTime;
            set
            {
                if (!frameTime.DoubleEqualsWithDelta(value))
                {
                    frameTime = value;
                    OnPropertyChanged(nameof(FrameTime));

                    if (ValidateFrameTime(value, out string _))
                        OnFrameTimeSet(value);
                }
            }
        }

        protected uint numberOfFrames;
        /// <summary>
        /// Compared exactly because the value is an integer. A valid count is written to the EDS
        /// parameters and then CalculateTime decides which time stays fixed.
        /// </summary>
        public uint NumberOfFrames
        {
            get => numberOfFrames;
            set
            {
                if (numberOfFrames != value)
                {
                    numberOfFrames = value;
                    OnPropertyChanged(nameof(NumberOfFrames));

                    if (ValidateNumberOfFrames(value, out string _))
                        OnNumberOfFramesSet(value);
                }
            }
        }

        protected double edsPixelSize;
        /// <summary>
        /// A valid pixel size is written back to the tile layer as its HFW. That raises TileHfw on
        /// the layer, which recomputes this value. The delta check ends the loop when the round
        /// trip reproduces the same size.
        /// </summary>
        public double EdsPixelSizeInMeters
        {
            get => edsPixelSize;
            set
            {
                if (!edsPixelSize.DoubleEqualsWithDelta(value))
                {
                    edsPixelSize = value;
                    OnPropertyChanged(nameof(EdsPixelSizeInMeters));

                    if (ValidatePixelSize(value, out string _))
                        OnEdsPixelSizeSet(value);
                }
            }
        }

        /// <summary>
        /// Null while no tile layer is attached.
        /// </summary>
        public double? TileHfwInMeters => CurrentTileLayer?.TileHfw.Meters;

        public bool AcquisitionTimeLocked
        {
            get => acquisitionTimeLocked;
            set
            {
                if (acquisitionTimeLocked != value)
                {
                    acquisitionTimeLocked = value;
                    OnPropertyChanged(nameof(AcquisitionTimeLocked));
                }
            }
        }

        /// <summary>
        /// Both getter and setter read through EdsParameters, so they throw if no EDS parameters
        /// are loaded. The setter calls OnResolutionSet on every assignment, even an unchanged one,
        /// so the pixel size is always recomputed.
        /// </summary>
        public ScanResolution SelectedResolution
        {
            get => (EdsParameters.EdsAnalysisParameters.MapResolution ?? AvailableResolutions.First());
            set
            {
                if (EdsParameters.EdsAnalysisParameters.MapResolution != value)
                {
                    EdsParameters.EdsAnalysisParameters.MapResolution = value;
                    OnPropertyChanged(nameof(SelectedResolution));
                }

                OnResolutionSet();
            }
        }

        /// <summary>
        /// True only while EDS acquisition is on and the selected map resolution is strictly
        /// smaller than the machine scan in both dimensions. For example, 512×442 against a
        /// 1024×884 scan is a mismatch, but 768×512 against 768×1024 is not, because the widths are
        /// equal.
        /// </summary>
        public bool IsScanResolutionMismatch
        {
            get
            {
                var selected = SelectedResolution;
                var machine = SemApiAcquisitionParameters.ScanResolution;
                return PerformEdsAcquisition && (selected.Width < machine.Width) && (selected.Height < machine.Height);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// False when no EDS parameters are loaded, so every validator then accepts any value.
        /// </summary>
        protected bool PerformEdsAcquisition => EdsParameters?.PerformEdsAcquisition == true;

        /// <summary>
        /// Detaches from the old layer before switching. ServeTileLayer loads the layer's
        /// parameters and limits before the new subscription, so change events never arrive with
        /// stale dependencies.
        /// </summary>
        [DoNotNotify]
        protected virtual ITileLayer CurrentTileLayer
        {
            get => currentTileLayer;
            set
            {
                if (currentTileLayer != value)
                {
                    if (currentTileLayer != null)
                        currentTileLayer.PropertyChanged -= CurrentTileLayer_PropertyChanged;

                    currentTileLayer = value;
                    ServeTileLayer(currentTileLayer);

                    if (currentTileLayer != null)
                        currentTileLayer.PropertyChanged += CurrentTileLayer_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// The view model owns these parameters: the previous object is unsubscribed and disposed
        /// when it is replaced or cleared.
        /// </summary>
        [DoNotNotify]
        protected ISemApiAcquisitionParameters SemApiAcquisitionParameters
        {
            get => semApiAcquisitionParameters;
            set
            {
                if (semApiAcquisitionParameters != value)
                {
                    if (semApiAcquisitionParameters != null)
                    {
                        semApiAcquisitionParameters.PropertyChanged -= SemApiAcquisitionParameters_PropertyChanged;
                        semApiAcquisitionParameters.Dispose();
                    }

                    semApiAcquisitionParameters = value;

                    if (semApiAcquisitionParameters != null)
                        semApiAcquisitionParameters.PropertyChanged += SemApiAcquisitionParameters_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only the subscription is swapped here; the previous EDS parameters object is not
        /// disposed.
        /// </summary>
        [DoNotNotify]
        public IEdsParameters EdsParameters
        {
            get => edsParameters;
            set
            {
                if (edsParameters != value)
                {
                    if (edsParameters != null)
                        edsParameters.PropertyChanged -= EdsParameters_PropertyChanged;

                    edsParameters = value;

                    if (edsParameters != null)
                        edsParameters.PropertyChanged += EdsParameters_PropertyChanged;
                }
            }
        }
        #endregion

        #region Constructors
        protected TileSetEdsParametersBaseViewModel(ITileLayer tileLayer, IEdsParametersProvider edsParametersProvider, IProcessingJobDirector processingJobDirector, IMixedLoggingService loggingService, IDialogService dialogService, IDialogFactoryService dialogFactoryService, IDispatcherService dispatcherService)
        {
            this.processingJobDirector = processingJobDirector;
            this.loggingService = loggingService;
            this.edsParametersProvider = edsParametersProvider;
            this.dispatcherService = dispatcherService;

            // With AutoReset off, the timer fires once per Start. Because Debounce restarts it, a
            // burst of changes less than 200 ms apart produces a single reload.
            debounceTimer = new Timer(200)
            {
                AutoReset = false
            };
            debounceTimer.Elapsed += DebounceTimer_Elapsed;

            // Runs last, after the services and timer exist, because Initialize can raise EDS
            // parameter changes that call Debounce.
            Initialize(tileLayer);
        }
        #endregion

        #region Initializers
        /// <summary>
        /// Order matters. The tile layer must come first so EDS and SEM parameters exist.
        /// EvaluateResolution reads the SEM scan resolution. Rules are registered only after the
        /// initial values have been set.
        /// </summary>
        protected virtual void Initialize(ITileLayer tileLayer)
        {
            CurrentTileLayer = tileLayer;
            PrepareParameters();
            EvaluateResolution();
            UpdateState();
            AddRules();
        }

        protected virtual void PrepareParameters()
        {
        }
        #endregion

        #region Helper Methods

        protected virtual void OnResolutionSet()
        {
            CalculateEdsPixelSize();
        }

        /// <summary>
        /// Stores the dwell in the EDS parameters only when valid, but always recomputes
        /// acquisition and frame time from it.
        /// </summary>
        protected virtual void OnDwellTimeSet(double value)
        {
            if (ValidateDwell(value, out string _))
            {
                EdsParameters.DwellTimeInSeconds = value;
            }
            CalculateTimeFromDwell(value);
        }

        protected virtual void OnAcquisitionTimeSet(double value)
        {
            // Routes through the DwellTime setter, which performs the recomputation when the
            // derived dwell differs from the current one.
            CalculateTimeFromAcqusitionTime(value);
        }

        protected virtual void OnFrameTimeSet(double value)
        {
            CalculateTimeFromFrameTime(value);
        }

        /// <summary>
        /// For example, going from 2 to 4 frames with the acquisition time locked at 100 s on a
        /// 200000-pixel scan halves the dwell from 0.00025 s to 0.000125 s.
        /// </summary>
        protected virtual void OnNumberOfFramesSet(uint value)
        {
            if (ValidateNumberOfFrames(value, out string _))
                EdsParameters.NumberOfFrames = value;
            CalculateTime();
        }

        protected virtual void OnEdsPixelSizeSet(double value)
        {
            // HFW is the pixel size times the width that GetEdsResolution returns for the SEM
            // scan, e.g. 1e-6 m × 512 = 5.12e-4 m.
            double hfw = ((value * edsParameters.GetEdsResolution(SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height).Width));
            CurrentTileLayer.TileHfw = new Length(hfw, Length.LengthUnit.Meter);
        }

        protected virtual void UpdateState()
        {
        }

        /// <summary>
        /// Reloads dwell and frame count from the EDS parameters. Each setter recomputes the
        /// derived times only if its value actually changed.
        /// </summary>
        protected virtual void UpdateEdsParameters()
        {
            // Announces PerformEdsAcquisition so bindings re-read it; the property's value is
            // computed from the EDS parameters rather than stored.
            OnPropertyChanged(nameof(PerformEdsAcquisition));

            DwellTime = EdsParameters.DwellTimeInSeconds;
            NumberOfFrames = EdsParameters.NumberOfFrames;
            UpdateState();
        }

        /// <summary>
        /// Reacts only to a change of the SEM scan resolution and reevaluates the map resolution
        /// through the dispatcher service. All other property names are ignored.
        /// </summary>
        protected virtual void UpdateSemApiAcquisitionParameters(string propertyname)
        {
            switch (propertyname)
            {
                case nameof(ScanResolution):
                    dispatcherService.Invoke(new Action(() => { EvaluateResolution(); }));
                    break;
                default:
                    break;
            }
        }

        protected virtual void EvaluateResolution()
        {
            if (CurrentTileLayer != null)
            {
                // A square scan has no matching entry, so EDS acquisition is switched off and the
                // selection is left unchanged.
                if (SemApiAcquisitionParameters.ScanResolution.Width == SemApiAcquisitionParameters.ScanResolution.Height)
                {
                    EdsParameters.PerformEdsAcquisition = false;
                    return;
                }

                var semAspectRatio = SemApiAcquisitionParameters.ScanResolution.GetAspectRatio();
                // Matches by aspect ratio to nine digits. For example, a 1024×884 scan matches
                // 512×442 because both have the same proportions.
                SelectedResolution = AvailableResolutions.FirstOrDefault(resolution => resolution.GetAspectRatio().DoubleEqualsWithPrecision(semAspectRatio, 9));
                OnPropertyChanged(nameof(IsScanResolutionMismatch));
            }
        }

        /// <summary>
        /// Goes through the EdsPixelSizeInMeters setter, so the new size is validated and, when
        /// valid, written back as tile HFW.
        /// </summary>
        protected void CalculateEdsPixelSize()
        {
            EdsPixelSizeInMeters = edsParameters.CalculateEdsPixelSizeInMeters(CurrentTileLayer.TileHfw.Meters, SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height);
        }

        /// <summary>
        /// When the limits lookup returns null, chemiSemTileLayerLimits keeps its current value. A
        /// null limits object makes every validator accept any value.
        /// </summary>
        private void ServeTileLayer(ITileLayer tileLayer)
        {
            if (tileLayer != null)
            {
                EdsParameters = edsParametersProvider.GetEdsParameters(tileLayer);
                SemApiAcquisitionParameters = SemApi.Current.SemTileSetInfo.GetAcquisitionParameters(tileLayer.Guid);
                var chemiSemLimitsInfo = SemApi.Current.SemTileSetInfo.GetTileLayerLimits(tileLayer.Guid);

                if (chemiSemLimitsInfo != null)
                {
                    chemiSemTileLayerLimits = new ChemiSemTileLayerLimits(chemiSemLimitsInfo);
                }
            }
            else
            {
                EdsParameters = null;
                SemApiAcquisitionParameters = null;
                chemiSemTileLayerLimits = null;
            }
        }

        /// <summary>
        /// Writes the backing fields directly instead of the setters. Using the setters would
        /// derive dwell again from these values. The fields are therefore announced by hand, and
        /// all rules are re-run because the setters' validation was bypassed.
        /// </summary>
        protected void CalculateTimeFromDwell(double dwellValue)
        {
            acquisitionTime = AcquisitionTimeFromDwell(dwellValue);
            frameTime = FrameTimeFromDwell(dwellValue);
            OnPropertyChanged(nameof(AcquisitionTime));
            OnPropertyChanged(nameof(FrameTime));
            ApplyAllRules();
        }

        protected void CalculateTimeFromAcqusitionTime(double acquisitionTimeValue)
        {
            DwellTime = DwellFromAcquisitionTime(acquisitionTimeValue);
        }

        protected void CalculateTimeFromFrameTime(double frameTimeValue)
        {
            DwellTime = DwellFromFrameTime(frameTimeValue);
        }

        /// <summary>
        /// With the lock on, acquisition time is held and dwell is derived from it. With the lock
        /// off, dwell is held and acquisition and frame time follow.
        /// </summary>
        protected void CalculateTime()
        {
            if (AcquisitionTimeLocked)
            {
                CalculateTimeFromAcqusitionTime(acquisitionTime);
            }
            else
            {
                CalculateTimeFromDwell(dwellTime);
            }
        }

        protected double AcquisitionTimeFromDwell(double dwellTimeValue)
        {
            var resolution = EdsParameters.GetScanResolution(SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height);
            // Acquisition time is dwell × frames × pixels per frame, e.g. 0.00025 s × 2 ×
            // (500×400) = 100 s. The frame count comes from the field, not from the EDS
            // parameters.
            return dwellTimeValue * numberOfFrames * resolution.Width * resolution.Height;
        }

        protected double FrameTimeFromDwell(double dwellTimeValue)
        {
            var resolution = EdsParameters.GetScanResolution(SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height);
            return dwellTimeValue * resolution.Width * resolution.Height;
        }

        protected double DwellFromAcquisitionTime(double acquisitionTimeValue)
        {
            var resolution = EdsParameters.GetScanResolution(SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height);
            // Rounded to nine decimals, i.e. to whole nanoseconds. With zero frames or an empty
            // resolution, the divisor is zero and the double division yields infinity or NaN
            // instead of throwing.
            return Math.Round((acquisitionTimeValue / (numberOfFrames * resolution.Width * resolution.Height)), 9);
        }

        protected double DwellFromFrameTime(double frameTimeValue)
        {
            var resolution = EdsParameters.GetScanResolution(SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height);
            return Math.Round(frameTimeValue / (resolution.Width * resolution.Height), 9);
        }

        /// <summary>
        /// Validates the tile HFW this pixel size would produce, using the same formula as
        /// OnEdsPixelSizeSet. The check applies only while EDS acquisition is on and limits are
        /// loaded, because a null comparison result is not equal to false.
        /// </summary>
        protected virtual bool ValidatePixelSize(double value, out string reason)
        {
            double hfw = ((value * edsParameters.GetEdsResolution(SemApiAcquisitionParameters.ScanResolution.Width, SemApiAcquisitionParameters.ScanResolution.Height).Width));
            var tileHfwLimits = chemiSemTileLayerLimits?.TileHfwLimits;

            if (PerformEdsAcquisition && tileHfwLimits?.ValueIsInLimits(hfw) == false)
            {
                reason = $"This value would result in unsupported Tile HFW, which must be between {new Length(tileHfwLimits.Min, Length.LengthUnit.Meter)} and {new Length(tileHfwLimits.Max, Length.LengthUnit.Meter)}";
                return false;
            }

            reason = null;
            return true;
        }

        /// <summary>
        /// Like the other validators, this passes while EDS acquisition is off or no limits are
        /// loaded, so the rule cannot reject values in those states.
        /// </summary>
        protected virtual bool ValidateDwell(double value, out string reason)
        {
            if (PerformEdsAcquisition && chemiSemTileLayerLimits?.DwellTimeSecondsLimits.ValueIsInLimits(value) == false)
            {
                reason = $"Dwell time must be a number between {chemiSemTileLayerLimits?.DwellTimeSecondsLimits.Min} and {chemiSemTileLayerLimits?.DwellTimeSecondsLimits.Max} seconds";
                return false;
            }

            reason = null;
            return true;
        }

        protected virtual bool ValidateAcquisitionTime(double value, out string reason)
        {
            if (PerformEdsAcquisition && chemiSemTileLayerLimits?.AcquisitionTimeSecondsLimits.ValueIsInLimits(value) == false)
            {
                reason = $"Acquisition time must be a number between {chemiSemTileLayerLimits?.AcquisitionTimeSecondsLimits.Min} and {chemiSemTileLayerLimits?.AcquisitionTimeSecondsLimits.Max} seconds";
                return false;
            }

            reason = null;
            return true;
        }

        protected virtual bool ValidateFrameTime(double value, out string reason)
        {
            if (PerformEdsAcquisition && chemiSemTileLayerLimits?.FrameTimeSecondsLimits.ValueIsInLimits(value) == false)
            {
                reason = $"Frame time must be a number between {chemiSemTileLayerLimits.FrameTimeSecondsLimits.Min} and {chemiSemTileLayerLimits.FrameTimeSecondsLimits.Max} seconds";
                return false;
            }

            reason = null;
            return true;
        }

        /// <summary>
        /// The frame count is checked against limits only during EDS acquisition. Zero frames
        /// passes when no limits are loaded.
        /// </summary>
        protected virtual bool ValidateNumberOfFrames(uint value, out string reason)
        {
            if (PerformEdsAcquisition && chemiSemTileLayerLimits?.NumberOfFramesLimits.ValueIsInLimits(value) == false)
            {
                reason = $"Number of frames must be a number between {chemiSemTileLayerLimits.NumberOfFramesLimits.Min} and {chemiSemTileLayerLimits.NumberOfFramesLimits.Max}";
                return false;
            }

            reason = null;
            return true;
        }

        /// <summary>
        /// Each rule pairs a message lambda with a validity lambda, and both call the same
        /// validator on the current property value. Dependent-property validation is disabled
        /// because the time fields are kept in step by CalculateTimeFromDwell, which already calls
        /// ApplyAllRules.
        /// </summary>
        protected void AddRules()
        {
            Rules.Add(nameof(EdsPixelSizeInMeters),
                () => { ValidatePixelSize(EdsPixelSizeInMeters, out string reason); return reason; },
                () => { return ValidatePixelSize(EdsPixelSizeInMeters, out string reason); },
                enableDependentPropertyValidation: false);

            Rules.Add(nameof(DwellTime),
                () => { ValidateDwell(DwellTime, out string reason); return reason; },
                () => { return ValidateDwell(DwellTime, out string reason); },
                enableDependentPropertyValidation: false);

            Rules.Add(nameof(AcquisitionTime),
                () => { ValidateAcquisitionTime(AcquisitionTime, out string reason); return reason; },
                () => { return ValidateAcquisitionTime(AcquisitionTime, out string reason); },
                enableDependentPropertyValidation: false);

            Rules.Add(nameof(FrameTime),
                () => { ValidateFrameTime(FrameTime, out string reason); return reason; },
                () => { return ValidateFrameTime(FrameTime, out string reason); },
                enableDependentPropertyValidation: false);

            Rules.Add(nameof(NumberOfFrames),
                () => { ValidateNumberOfFrames(NumberOfFrames, out string reason); return reason; },
                () => { return ValidateNumberOfFrames(NumberOfFrames, out string reason); },
                enableDependentPropertyValidation: false);
        }
        #endregion

        #region Updates
        /// <summary>
        /// Hook called synchronously on every EDS parameter change, before the debounced reload.
        /// </summary>
        public virtual void UpdateData()
        {
        }
        #endregion

        #region Common Event Handlers
        private void EdsParameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The mismatch flag depends on PerformEdsAcquisition, so it is re-announced when that
            // flag flips.
            if (e.PropertyName == nameof(PerformEdsAcquisition))
            {
                OnPropertyChanged(nameof(IsScanResolutionMismatch));
            }

            UpdateData();
            Debounce();
        }

        protected void CurrentTileLayer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An HFW change recomputes the EDS pixel size, which in turn re-validates it against
            // the HFW limits.
            if (e.PropertyName == nameof(ITileLayer.TileHfw))
            {
                CalculateEdsPixelSize();
                OnPropertyChanged(nameof(TileHfwInMeters));
            }

            UpdateState();
        }

        private void SemApiAcquisitionParameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateSemApiAcquisitionParameters(e.PropertyName);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The disposed check and Stop happen under the lock, but the
        /// dispatcher call is made outside it, so Debounce is not blocked while the UI thread
        /// processes the reload.
        /// </summary>
        private void DebounceTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (lockDebounceTimer)
                {
                    if (IsDisposed)
                        return;

                    debounceTimer?.Stop();
                }
                dispatcherService.Invoke(new Action(() => { UpdateEdsParameters(); }));
            }
            catch (Exception ex)
            {
                loggingService.LogError(typeof(TileSetIndependentEdsParametersViewModel),
                    "@Exception occured in DebounceTimer Elepsed event",
                    ex, nameof(DebounceTimer_Elapsed));
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Stop followed by Start resets the 200 ms countdown, so only the last change in a burst
        /// triggers a reload. Calls after disposal are ignored.
        /// </summary>
        protected void Debounce()
        {
            lock (lockDebounceTimer)
            {
                if (IsDisposed)
                    return;

                debounceTimer?.Stop();
                debounceTimer?.Start();
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clearing CurrentTileLayer runs ServeTileLayer(null), which drops the EDS parameters,
        /// disposes the SEM parameters and clears the limits. The Elapsed handler is detached
        /// before the timer is stopped and disposed.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                CurrentTileLayer = null;
                EdsParameters = null;
                if (debounceTimer != null)
                {
                    debounceTimer.Elapsed -= DebounceTimer_Elapsed;
                    debounceTimer.Stop();
                    debounceTimer.Dispose();
                }
            }
            base.OnDispose(disposing);
        }

        #endregion
    }
}
