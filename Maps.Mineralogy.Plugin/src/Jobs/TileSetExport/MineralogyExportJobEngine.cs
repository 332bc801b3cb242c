/*
 * Defines the mineralogy export job and the engine that runs it in the background. Start checks
 * the job type, resets progress and state, then queues StartInternal on the thread pool;
 * StartInternal creates the cancellation source that Stop triggers, validates the export location,
 * picks unique staging and final directory names and hands them to an export process built by the
 * factory. The process's progress and description events are relayed through the engine's
 * change-detecting properties, which also copy state and progress onto the job. Success raises
 * Completed, cancellation raises Stopped and any other failure raises Error, and each outcome
 * leaves the engine state at NotStarted.
 */
using System;
using System.Threading;
using Maps.Plugins.Data.Job;
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingProcess;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using System.IO;
using Maps.Plugins.Interfaces;
using Maps.Mineralogy.Plugin.Plugin;
using System.Runtime.Serialization;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport
{
    /// <summary>
    /// IsReference keeps object identity when the job is serialized with data contracts; the
    /// constructor marks the job as scheduled, startable, not needing the microscope and not
    /// started.
    /// </summary>
    [DataContract(IsReference = true), KnownType(typeof(JobBase))]
    public class MineralogyExportJob : JobBase
    {
        public string StitchJobTargetFileName { get; }
        public ITileLayer MineralogyTileLayer { get; }
        public IImageLayer MineralogyStitchedLayer { get; }
        public string MineralogyProjectExportDirectory { get; }

        public override string DisplayName
        {
            get
            {
                // Falls back to a fixed label when no tile layer was supplied, so the display name
                // never dereferences null.
                return MineralogyTileLayer != null ? $"Auto Export of {MineralogyTileLayer.DisplayName}" : "Exporting UNKNOWN tile set!";
            }
        }

        public MineralogyExportJob(ITileLayer mineralogyTileLayer, IImageLayer mineralogyStitchedLayer, string stitchJobTargetFileName, string mineralogyProjectExportDirectory)
        {
            MineralogyTileLayer = mineralogyTileLayer;
            MineralogyStitchedLayer = mineralogyStitchedLayer;
            StitchJobTargetFileName = stitchJobTargetFileName;
            MineralogyProjectExportDirectory = mineralogyProjectExportDirectory;

            PluginGuid = MineralogyPlugin.PluginId;
            UsesMicroscope = false;
            CanBeStarted = true;
            IsScheduled = true;
            JobState = JobState.NotStarted;
        }
    }

    public sealed class MineralogyExportJobEngine : IJobEngine, IDisposable
    {
        private static readonly Guid engineGuid = new Guid("{7B752098-AA2B-4E5F-8BD7-69203AA6378A}");
        private JobState jobState;
        private double progress;
        private string currentActivityDescription;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyExportProcessFactory exportProcessFactory;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IDialogService dialogService;
        private readonly IMineralogyTileSetExportService mineralogyTileSetExportService;
        private CancellationTokenSource cancelTrigger;
        private bool disposed;
        /// <summary>
        /// Null whenever CurrentJob is not a MineralogyExportJob, including before the first Start.
        /// </summary>
        private MineralogyExportJob currentMineralogyJob
        {
            get { return CurrentJob as MineralogyExportJob; }
        }

        /// <summary>
        /// Read from settings on every access, so a settings change between uses alters the staging
        /// root.
        /// </summary>
        private string stagingArea
        {
            get { return mineralogyPluginSettingsService.Settings.MineralogyExportStagingArea; }
        }

        public Guid EngineGuid
        {
            get { return engineGuid; }
        }

        public bool UsesMicroscope
        {
            get { return false; }
        }

        public IJob CurrentJob { get; private set; }

        public bool CanStart
        {
            get { return true; }
        }

        public bool SupportsStop
        {
            get { return true; }
        }

        public JobState State
        {
            get
            {
                return jobState;
            }
            private set
            {
                // Events fire only on an actual change; the job's own state is updated too, which
                // needs CurrentJob set beforehand, as Start does before its first State
                // assignment.
                if (value != jobState)
                {
                    jobState = value;
                    currentMineralogyJob.JobState = value;
                    this.OnStateChanged();
                }
            }
        }

        public double Progress
        {
            get
            {
                return progress;
            }
            private set
            {
                // Any difference bigger than double.Epsilon counts as a change and is mirrored
                // onto the job before ProgressChanged is raised.
                if (Math.Abs(progress - value) > double.Epsilon)
                {
                    progress = value;
                    currentMineralogyJob.Progress = Progress;
                    this.OnProgressChanged();
                }
            }
        }

        public String CurrentActivityDescription
        {
            get { return currentActivityDescription; }
            private set
            {
                if (currentActivityDescription != value)
                {
                    currentActivityDescription = value;
                    this.OnCurrentActivityDescriptionChanged();
                }
            }
        }

        public event EventHandler CanStartChanged;
        public event EventHandler StateChanged;
        public event EventHandler ProgressChanged;
        public event EventHandler Stopped;
        public event EventHandler Completed;
        public event EventHandler CurrentActivityDescriptionChanged;
        public event EventHandler<WarningEventArgs> Warning;
        public event EventHandler<JobErrorEventArgs> Error;

        private readonly string performanceTimeLongFormat = @"hh\:mm\:ss\.ff";
        public MineralogyExportJobEngine(IMineralogyLoggingService mineralogyLoggingService, IMineralogyExportProcessFactory exportProcessFactory, IMineralogyPluginSettingsService mineralogyPluginSettingsService, IDialogService dialogService, IMineralogyTileSetExportService mineralogyTileSetExportService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.exportProcessFactory = exportProcessFactory;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.dialogService = dialogService;
            this.mineralogyTileSetExportService = mineralogyTileSetExportService;

            // Subscribed for the engine's lifetime, so a job blocked by an invalid location can be
            // re-enabled once the location becomes valid.
            this.mineralogyTileSetExportService.MineralogyTileSetExportLocationChanged += this.MineralogyTileSetExportServiceOnMineralogyTileSetExportLocationChanged;
        }

        public bool CanServeJob(IJob job)
        {
            return job is MineralogyExportJob;
        }

        public bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> tupleCallback)
        {
            // No prerequisite callback is offered; the only check is whether the job type is
            // served.
            tupleCallback = null;
            return CanServeJob(job);
        }

        public void Start(IJob job)
        {
            if (!(job is MineralogyExportJob))
            {
                throw new InvalidOperationException("Incorrect job type given!");
            }

            CurrentJob = job;
            Progress = 0;
            // Raised explicitly because the Progress setter stays silent when the engine's
            // progress was already 0.
            OnProgressChanged();
            CurrentActivityDescription = "Initializing...";
            State = JobState.Starting;

            // Start returns immediately; all export work and the outcome events happen on a
            // thread-pool thread.
            ThreadPool.QueueUserWorkItem((o) => StartInternal());
        }

        public void Stop()
        {
            if (State != JobState.Running)
            {
                throw new InvalidOperationException("Can only stop when running or paused.");
            }
            // Null-conditional because cancelTrigger only exists while StartInternal runs.
            cancelTrigger?.Cancel();
        }

        private void StartInternal()
        {
            try
            {
                // The source is disposed when the using block ends and the field is cleared in
                // finally, so each run has its own token.
                using (cancelTrigger = new CancellationTokenSource())
                {
                    State = JobState.Running;
                    CheckExportLocationIsValid();
                    ExportTileSetToSpc();
                }
                // Reached only when the export finished without throwing; the state returns to
                // NotStarted before OnCompleted marks the job itself Completed.
                State = JobState.NotStarted;
                OnCompleted();
            }
            catch (OperationCanceledException)
            {
                // A stop request or the invalid-location abort lands here; either way any Paused
                // state set earlier becomes NotStarted, progress resets to 0 and Stopped is
                // raised.
                mineralogyLoggingService.Info($"Mineralogy export job {currentMineralogyJob.MineralogyTileLayer.DisplayName} stopped.");
                Progress = 0;
                State = JobState.NotStarted;
                OnStopped();
            }
            catch (Exception e)
            {
                // Any other failure, such as a copy step that used up its retries or a staging
                // area that can't be created, is logged and reported through Error.
                mineralogyLoggingService.Error("Error during mineralogy export job", e);
                State = JobState.NotStarted;
                OnError(e);
            }
            finally
            {
                cancelTrigger = null;
            }
        }

        private void CheckExportLocationIsValid()
        {
            if (CurrentJob == null)
            {
                return;
            }

            bool exportLocationIsValid = mineralogyTileSetExportService.CurrentExportLocationIsValid();
            if (!exportLocationIsValid)
            {
                // Blocks the job and sets the message the user sees; the location-changed handler
                // clears both once a valid location is configured.
                currentMineralogyJob.CanBeStarted = false;
                currentMineralogyJob.ErrorMessage =
                    "Data Export Location is not setup or is invalid. Please update this in Options > Settings > Mineralogy";
                State = JobState.Paused;

                dialogService.ShowMessage(
                    "Invalid Export Location",
                    $"The export location {mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation} is invalid. Please ensure that the export location exists and has write access.",
                    MessageDialog.ButtonPreset.Ok,
                    MessageDialog.DialogIcon.Error);
                // Thrown as a cancellation so StartInternal reports a stop rather than an error
                // after the dialog.
                throw new OperationCanceledException();
            }

            currentMineralogyJob.CanBeStarted = true;
            currentMineralogyJob.ErrorMessage = null;
        }

        private void ExportTileSetToSpc()
        {
            DateTime jobStartTime = DateTime.Now;
            // Example: for a layer named "Rock A" with "Rock A" and "Rock A (2)" already in the
            // staging root, the staging name becomes "Rock A (3)", and that name is then made
            // unique again under the final export path, giving "Rock A (3) (2)" if "Rock A (3)"
            // exists there.
            string exportDirName = currentMineralogyJob.MineralogyTileLayer.DisplayName;
            string localExportedDir = GetUniqueDirectoryName(exportDirName, stagingArea);
            string spcExportPath = mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation;
            // An optional per-job subdirectory is appended below the configured export location.
            if (!String.IsNullOrEmpty(currentMineralogyJob.MineralogyProjectExportDirectory))
            {
                spcExportPath = Path.Combine(spcExportPath, currentMineralogyJob.MineralogyProjectExportDirectory);
            }
            // Only names are computed here; both are combined with their roots when passed to the
            // factory below.
            string finalExportDir = GetUniqueDirectoryName(localExportedDir, spcExportPath);
            
            // Created after the names are chosen; Directory.CreateDirectory does nothing when the
            // staging root already exists.
            CreateStagingAreaIfNeeded();

            // cancelTrigger.Token comes from the source created in StartInternal, so this method
            // must only be called inside that using block.
            IMineralogyExportProcess process = exportProcessFactory.Create(currentMineralogyJob, cancelTrigger.Token, Path.Combine(stagingArea, localExportedDir), Path.Combine(spcExportPath, finalExportDir));
            try
            {
                process.ProgressChanged += Process_ProgressChanged;
                process.DescriptionChanged += Process_DescriptionChanged;
                process.Start();
            }
            catch (OperationCanceledException cancelledException)
            {
                mineralogyLoggingService.Info("user cancelled mineralogy export action");
                // Paused is set only briefly here; StartInternal's cancellation handler then
                // changes the state to NotStarted.
                State = JobState.Paused;
                throw new OperationCanceledException("User cancelled export job", cancelledException);
            }
            finally
            {
                // Unsubscribed in finally so events from this process no longer reach the engine
                // after it ends, whatever the outcome.
                process.ProgressChanged -= Process_ProgressChanged;
                process.DescriptionChanged -= Process_DescriptionChanged;
            }
            // Only logged when the process finished without throwing.
            mineralogyLoggingService.Info("Time to export tile set and move to spc (total): " + (DateTime.Now - jobStartTime).ToString(performanceTimeLongFormat));
        }

        private void Process_ProgressChanged(object sender, double newProgress)
        {
            Progress = newProgress;
        }

        private void Process_DescriptionChanged(object sender, string newDescription)
        {
            CurrentActivityDescription = newDescription;
        }

        private string GetUniqueDirectoryName(string desiredFolderName, string rootDirectory)
        {
            string finalName = desiredFolderName;
            int index = 2; // this is to match windows naming convention
            // Loops until a free name is found, checking directories only; the returned value is a
            // bare name to combine with rootDirectory.
            while (Directory.Exists(Path.Combine(rootDirectory, finalName)))
            {
                finalName = $"{desiredFolderName} ({index})";
                index++;
            }
            return finalName;
        }

        private void CreateStagingAreaIfNeeded()
        {
            try
            {
                Directory.CreateDirectory(stagingArea);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to create mineralogy export staging area at :" + stagingArea, ex);
            }
        }

        private void MineralogyTileSetExportServiceOnMineralogyTileSetExportLocationChanged(object sender, EventArgs e)
        {
            // Only re-enables a job that isn't running, and only when the new location passes
            // validation.
            if (currentMineralogyJob != null && State == JobState.NotStarted && mineralogyTileSetExportService.CurrentExportLocationIsValid())
            {
                currentMineralogyJob.CanBeStarted = true;
                currentMineralogyJob.ErrorMessage = null;
            }
        }

        private void OnCanStartChanged()
        {
            this.CanStartChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnStateChanged()
        {
            this.StateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnProgressChanged()
        {
            this.ProgressChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnStopped()
        {
            this.Stopped?.Invoke(this, EventArgs.Empty);
        }

        private void OnCompleted()
        {
            // The job is marked Completed while the engine's own state stays NotStarted, ready for
            // the next job.
            currentMineralogyJob.JobState = JobState.Completed;
            this.Completed?.Invoke(this, EventArgs.Empty);
        }

        private void OnCurrentActivityDescriptionChanged()
        {
            this.CurrentActivityDescriptionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnWarning(string warning, bool askToContinue)
        {
            this.Warning?.Invoke(this, new WarningEventArgs(warning, askToContinue));
        }

        private void OnError(Exception ex)
        {
            this.Error?.Invoke(this, new JobErrorEventArgs(ex));
        }

        public void Dispose()
        {
            Dispose(true);
           
        }
        private void Dispose(bool disposing)
        {
            // Disposes the cancellation source of a run still in progress, if there is one.
            if (!disposed)
            {
                if (disposing)
                {
                    disposed = true;
                    cancelTrigger?.Dispose();
                }
            }
        }
    }
}
