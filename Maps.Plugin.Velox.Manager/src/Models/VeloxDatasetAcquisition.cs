/*
 * Drives one Velox acquisition at a time for a dataset and turns the exported files into channels
 * and image results. Acquire stores a fresh acquisition Guid and the dataset's output directory in
 * fields, starts the external control, and then blocks on a shared AutoResetEvent.
 * AcquisitionFinished or AcquisitionTerminated must signal that event from another thread before
 * Acquire can continue. AcquisitionFinished parses the files through ParseResults, GetResultFiles
 * and CreateNewChannel. The resultsParsed and acquisitionError fields carry the outcome back to
 * the blocked Acquire. Setup and Stop only change the dataset's flags, hints and reporter, and
 * neither touches the wait handle.
 */
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.External;
using Maps.Plugin.Velox.Manager.Exceptions;
using Maps.Plugin.Velox.Manager.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Maps.Plugin.Velox.Manager.Models
{
    public class VeloxDatasetAcquisition : IVeloxDatasetAcquisition
    {
        /// <summary>
        /// Every Acquire call sets this to HistoryManager.ImagePath combined with the dataset Id.
        /// GetResultFiles reads it, so parsing looks in the directory of the most recent Acquire.
        /// </summary>
        private string currentAcquisitionDirectory = string.Empty;
        /// <summary>
        /// Acquire creates a new Guid each time and passes it to Start as a string and inside
        /// UserData. GetResultFiles keeps only files whose names begin with it, so files left in
        /// the same directory by earlier acquisitions are ignored.
        /// </summary>
        private Guid currentAcquisitionGuid = Guid.Empty;
        // Block the thread returning until the acquisition thread returns
        // event handler will reset this event once the acquisition thread returns
        private bool resultsParsed = false;
        /// <summary>
        /// AcquisitionTerminated sets this, and Acquire clears it before starting; a non-null value
        /// makes Acquire throw after it wakes.
        /// </summary>
        private string acquisitionError = null;
        /// <summary>
        /// Starts unsignalled. Each Set lets one waiting Acquire through and the event then returns
        /// to unsignalled on its own.
        /// </summary>
        private readonly AutoResetEvent acquisitionWaitHandle = new AutoResetEvent(false);

        /// <summary>
        /// Returns the Guids of the latest results after an acquisition that started and parsed, or
        /// an empty list when the control is busy or the run did not start or parse. Throws
        /// VeloxException when no quantification mode is configured and ExternalException when the
        /// run was terminated with an error. The calling thread stays blocked for the whole
        /// acquisition.
        /// </summary>
        public List<Guid> Acquire(IVeloxDataset dataSet, IVeloxAcquisitionParameters acquisitionParameters)
        {
            // Clears a signal left by a callback that fired while no Acquire was waiting, so the
            // WaitOne below does not return at once with stale outcome fields.
            acquisitionWaitHandle.Reset();
            var veloxConfiguration = new VeloxConfiguration();

            // The cast throws InvalidCastException for any other IVeloxDataset implementation, and
            // every public method here casts the same way.
            var veloxDataSet = (VeloxDataset)dataSet;
            // Busy guard: nothing is started, and the caller gets an empty list rather than an
            // exception.
            if (ExternalControlHolder.Current.IsAcquiring())
            {
                Log.Error(this, "External Velox control is currently acquiring. Cannot acquire new images!");
                veloxDataSet.AcquisitionReporter.Error();
                return new List<Guid>();
            }

            Log.Info(this, "Acquiring dataset");
            // Setup stays disabled during the run; AcquisitionFinished, Stop or the quantification
            // check below enables it again.
            veloxDataSet.CanSetup = false;
            veloxDataSet.CanAcquireHint = "Acquiring...";
            veloxDataSet.AcquisitionParameters = acquisitionParameters;
            veloxDataSet.AcquisitionReporter.Start();


            currentAcquisitionDirectory = Path.Combine(HistoryManager.ImagePath, veloxDataSet.Id.ToString());
            currentAcquisitionGuid = Guid.NewGuid();

            var quantificationMode = veloxConfiguration.QuantificationModes;

            // This check runs after the reporter has started, so it finishes the reporter and
            // re-enables setup before throwing. Start is never called on this path, so nothing
            // waits on the handle.
            if (quantificationMode == QuantificationMode.None)
            {
                veloxDataSet.CanSetup = true;
                Log.Info(this, "Cannot start acquisition because no quantification mode has been selected. Please update in acquisition settings.");
                veloxDataSet.AcquisitionReporter.Finished();
                throw new VeloxException("Error starting acquisition. No quantification mode has been selected.");
            }

            //Create a unique ID to pass as metadata
            UserData userData = new UserData();
            userData.datasetId = veloxDataSet.Id;
            userData.acquisitionGuid = this.currentAcquisitionGuid;

            // Both outcome fields are reset before Start because the callbacks can write them as
            // soon as the acquisition is running.
            this.resultsParsed = false;
            this.acquisitionError = null;
            // The return value is kept, but the wait below happens whether or not Start reports
            // success, so a callback must still set the handle for Acquire to return.
            var acquisitionStarted = ExternalControlHolder.Current.Start(currentAcquisitionDirectory, currentAcquisitionGuid.ToString(), quantificationMode, acquisitionParameters.X, acquisitionParameters.Y, acquisitionParameters.Z, userData);

            // Wait for acquisition to complete
            acquisitionWaitHandle.WaitOne();

            // A termination error takes priority over any parsed results.
            if (this.acquisitionError != null)
            {
                throw new ExternalException(this.acquisitionError);
            }

            // Success needs both a started acquisition and a parse that completed. resultsParsed
            // is also true when ParseResults returned early because no files matched.
            if (acquisitionStarted && (this.resultsParsed == true))
            {
                // If Results is not a VeloxResults, control falls through to the empty-list path
                // below.
                if (veloxDataSet.Results is VeloxResults veloxResults)
                {
                    return veloxResults.GetLatestResult();
                }
            }

            Log.Error(this, "External Velox control is currently acquiring. Cannot acquire new images!");
            veloxDataSet.AcquisitionReporter.Error();
            return new List<Guid>();
        }

        /// <summary>
        /// Aborts only when the external control reports this dataset as the one acquiring, then
        /// re-enables setup and marks the reporter stopped. A VeloxException from the check or the
        /// abort is logged and not rethrown.
        /// </summary>
        public void Stop(IVeloxDataset dataSet)
        {
            var veloxDataSet = (VeloxDataset)dataSet;
            try
            {
                if (ExternalControlHolder.Current.IsCurrentDatasetAcquiring(veloxDataSet))
                {
                    ExternalControlHolder.Current.Abort();
                    veloxDataSet.CanSetup = true;
                    veloxDataSet.AcquisitionReporter.Stop();
                    veloxDataSet.CanAcquireHint = "Acquisition is aborted. Press Acquire again to re-run acquisition.";
                }
                else
                {
                    Log.Info(this, "Current dataset is not acquiring. Abort request was unsuccessful.");
                }
            }
            catch (VeloxException e)
            {
                // we don't want to crash the entire process on the abort error
                // but we want to log the error
                Log.Error(this, "Error on stopping Velox dataset acquisition.", e);
            }
        }

        /// <summary>
        /// Sends the dataset to the external control for setup and reads back the resolution and
        /// the estimated time. The returned result keeps null fields when the control is busy or
        /// gives no resolution. Example: resolution [512, 512] and 30 seconds give a result of 512
        /// and 512 with a 30 second time, a 30 second estimate on the reporter, setup enabled and
        /// the ready hint.
        /// </summary>
        public IVeloxSetupResult Setup(IVeloxDataset dataSet)
        {
            var veloxDataSet = (VeloxDataset)dataSet;
            var setupResults = new VeloxSetupResult(null, null, null, null);

            // When busy, nothing is sent and the result keeps its null fields, which later
            // triggers the not-set-up hint.
            if (ExternalControlHolder.Current.IsAcquiring())
            {
                Log.Info(this, "Unable to run setup. Another dataset is acquiring at this time.");
            }
            else
            {
                ExternalControlHolder.Current.Setup(veloxDataSet.Id);
                Log.Info(this, "Sending dataset to set up analytic acquisition.");
                uint[] resolution = ExternalControlHolder.Current.GetResolution();
                double acquisitionTimeSeconds = ExternalControlHolder.Current.GetAcquistionTime();

                // Only the first two elements are read, and a time of zero is passed on as
                // TimeSpan.Zero.
                if (resolution != null)
                {
                    setupResults = new VeloxSetupResult(
                        null,
                        (int?)resolution[0],
                        (int?)resolution[1],
                        acquisitionTimeSeconds != 0 ? TimeSpan.FromSeconds(acquisitionTimeSeconds) : TimeSpan.Zero);
                }

                // With a zero time the reporter keeps its earlier estimate and the ready hint is
                // not set.
                if (acquisitionTimeSeconds != 0)
                {
                    veloxDataSet.AcquisitionReporter.EstimatedTime = TimeSpan.FromSeconds(acquisitionTimeSeconds);
                    veloxDataSet.CanSetup = true;
                    veloxDataSet.CanAcquireHint = "Ready to acquire. Pressing Acquire will run acquisition";
                }
                else
                {
                    Log.Info(this, "Unable to retrieve acquisition time.");
                }
            }

            // CanAcquire starts true on every path, including the busy one, and the checks below
            // can only turn it off.
            veloxDataSet.CanAcquire = true;
            veloxDataSet.State = VeloxSetupState.Finished;

            if (ExternalControlHolder.Current.GetControlState() == ControlState.Unavailable)
            {
                veloxDataSet.State = VeloxSetupState.Error;
            }

            // An estimated time of exactly -1 seconds counts as not set up, and so does the Error
            // state from the check above.
            if (veloxDataSet.AcquisitionReporter.EstimatedTime.TotalSeconds == -1 || veloxDataSet.State == VeloxSetupState.Error)
            {
                veloxDataSet.CanAcquire = false;
                veloxDataSet.CanAcquireHint = "Velox is not setup properly. Pressing From Velox Button on Analytics Tab will update state";
            }

            // Missing or unequal dimensions, for example 512 by 256, replace the hint but leave
            // CanAcquire as it is.
            if (!setupResults.ResolutionHeight.HasValue || !setupResults.ResolutionWidth.HasValue ||
                (setupResults.ResolutionWidth != setupResults.ResolutionHeight))
            {
                veloxDataSet.CanAcquireHint = "Velox is not setup properly. Pressing From Velox Button on Analytics Tab will update state";
            }

            return setupResults;
        }

        /// <summary>
        /// Callback for a terminated acquisition: stores the error for the waiting Acquire and
        /// releases it. With a null error, resultsParsed is still false from the reset, so Acquire
        /// returns an empty list.
        /// </summary>
        public void AcquisitionTerminated(string error, IVeloxDataset dataSet)
        {
            var veloxDataSet = (VeloxDataset)dataSet;
            veloxDataSet.AcquisitionReporter.Terminated();

            acquisitionError = error;

            // The error must be stored before Set, because Acquire reads it as soon as it wakes.
            acquisitionWaitHandle.Set();
        }

        /// <summary>
        /// Callback for a completed acquisition: updates the dataset flags, parses the exported
        /// files into the dataset's results, and then releases the waiting Acquire.
        /// </summary>
        public void AcquisitionFinished(IVeloxDataset dataSet)
        {
            var veloxDataSet = (VeloxDataset) dataSet;
            Log.Info(this, "Acquisition is finished. Acquisition results are now available.");
            veloxDataSet.AcquisitionReporter.Finished();
            veloxDataSet.CanSetup = true;
            veloxDataSet.CanAcquireHint = "Acquisition is finished";

            try
            {
                ParseResults(veloxDataSet, veloxDataSet.Results);
                // The flag is set before the finally block signals, so Acquire sees it once it
                // wakes.
                this.resultsParsed = true;
            }
            catch (Exception e)
            {
                this.resultsParsed = false; ;
                Log.Error(this, "Error parsing the Velox Results.", e);
                // The first exception is logged and replaced. The new one goes to the caller of
                // this callback, not to Acquire, which only sees resultsParsed as false and
                // returns an empty list.
                throw new VeloxException("Unexpected error parsing the Velox results");
            }
            finally
            {
                // This runs in finally so that Acquire is released whether or not parsing threw.
                acquisitionWaitHandle.Set();
            }
        }

        public void AcquisitionUpdate(double progressFraction, IVeloxDataset dataSet)
        {
            var veloxDataSet = (VeloxDataset)dataSet;
            veloxDataSet.AcquisitionReporter.Update(progressFraction);
        }

        /// <summary>
        /// Turns each non-XML file of the current acquisition into an ImageResult, reading its
        /// metadata from the XML file with the same base name and creating a channel the first time
        /// a name appears. Any exception here goes up to AcquisitionFinished, including the generic
        /// one thrown when the metadata cannot be read.
        /// </summary>
        private void ParseResults(VeloxDataset veloxDataset, IResults results)
        {
            Log.Info(this, "Parsing results.");

            var veloxResults = (VeloxResults)results;
            var resultFiles = GetResultFiles();
            // Finding no files only logs a warning, so AcquisitionFinished still counts the parse
            // as successful.
            if (resultFiles == null || resultFiles.Count == 0)
            {
                Log.Warning(this, "Error, no acquired files detected");
                return;
            }

            foreach (var imageFile in resultFiles)
            {
                // XML files hold the metadata for the images and get no entries of their own.
                // ToLower makes the extension test case-insensitive.
                if (!Path.GetExtension(imageFile.FullName).ToLower().Equals(".xml"))
                {
                    // although the metadata exposes very thin detail around config and settings, other trivial information that can be used in MAPS
                    // specifically bit depth.
                    var xmlFile = Path.ChangeExtension(imageFile.FullName, "xml");
                    Log.Info(this, "Parsing '" + xmlFile + "'...");
                    var metadata = VeloxMetaDataReader.CreateMetadataObject(xmlFile);
                    if (metadata == null)
                    {
                        throw new Exception("Error: Unable to read meatadata");
                    }

                    string channelName;

                    // A zero width or height means the size metadata is unusable. The size is then
                    // read from the image file itself, and the image goes into a new numbered Stem
                    // channel.
                    if (metadata.ImageWidth == 0 || metadata.ImageHeight == 0)
                    {
                        // Stem data doesn't seem to come with metadata
                        using (Image image = Image.FromFile(imageFile.FullName))
                        {
                            metadata.ImageWidth = image.Width;
                            metadata.ImageHeight = image.Height;
                        }

                        channelName = "Stem_1";
                        // Picks the first free name: when Stem_1 and Stem_2 already exist, the
                        // loop stops at Stem_3. Each such image creates its own channel.
                        int count = 1;
                        while (veloxResults.DoesChannelExist(channelName))
                        {
                            count++;
                            channelName = string.Format($"Stem_{count}");
                        }

                        metadata.DefaultColor = Color.White;
                        CreateNewChannel(channelName, metadata, veloxResults);
                    }
                    else
                    {
                        // This used to be optics_detector, however it was difficult to tell the spectra at a glance unless using a narrow column.  Adding quantification mode
                        // to the channel name, while longer, makes it easier to see what image is what.
                        channelName = metadata.Element != null ? metadata.Element + " (" + metadata.QuantificationMode + ")" : metadata.Optics + "_" + metadata.Detector;

                        // Any channels that don't exist are new and must be created
                        if (!veloxResults.DoesChannelExist(channelName))
                        {
                            // Only the first image with a given name creates a channel, and later
                            // images join it. For example, element Fe with mode M gives "Fe (M)",
                            // and with no element, optics A and detector B give "A_B".
                            CreateNewChannel(channelName, metadata, veloxResults);
                        }
                    }

                    var channelId = veloxResults.GetChannelIdByChannelName(channelName);
                    // The count is taken before this image is added, so the first image in a
                    // channel is named "Image <mode> 1" and the next one "Image <mode> 2".
                    int numberOfImages = veloxResults.ImageResultsByChannelId.ContainsKey(channelId)
                        ? veloxResults.ImageResultsByChannelId[channelId].Count()
                        : 0;

                    // Values are stored as display strings. Pixel sizes are multiplied by 10^6 and
                    // labelled μm, and dwell is multiplied by 10^9 and labelled ns; Frames is kept
                    // unchanged.
                    Dictionary<string, object> metadataDictionary =
                        new Dictionary<string, object>
                        {
                            { "ImageWidth", metadata.ImageWidth + " px" },
                            { "ImageHeight", metadata.ImageHeight + " px" },
                            { "ImageName", "Image " + metadata.QuantificationMode + " " + (numberOfImages + 1) },
                            { "Detector", metadata.Detector },
                            { "Optics", metadata.Optics },
                            { "PixelSizeX", (metadata.PixelSizeX * Math.Pow(10, 6)) + " μm" },
                            { "PixelSizeY", (metadata.PixelSizeY * Math.Pow(10, 6)) + " μm" },
                            { "Dwell", (metadata.Dwell * Math.Pow(10, 9)) + " ns" },
                            { "Frames", metadata.Frames },
                        };

                    // Optional entries are added only when present, so readers of this dictionary
                    // cannot rely on these keys.
                    if (metadata.Element != null)
                    {
                        metadataDictionary.Add("Element", metadata.Element);
                    }

                    if (metadata.QuantificationMode != null)
                    {
                        metadataDictionary.Add("QuantificationMode", metadata.QuantificationMode);
                    }

                    if (metadata.EnergyLines != null)
                    {
                        metadataDictionary.Add("EnergyLines", metadata.EnergyLines);
                    }

                    if (metadata.StemMagnification != null)
                    {
                        metadataDictionary.Add("StemMagnification", metadata.StemMagnification);
                    }

                    ImageResult imageResult = new ImageResult
                    {
                        Id = Guid.NewGuid(),
                        ImagePath = imageFile.FullName,
                        ChannelId = channelId,
                        Metadata = metadataDictionary,
                        AcquisitionParameters = veloxDataset.AcquisitionParameters,
                    };

                    // Velox file extensions don't match file types.  If experiment file is available
                    // we can add it to the list, although at the moment we can't import back into Velox
                    // so it's unlikely to be useful
                    if (metadata.ExperimentFilepath != null)
                    {
                        // The image, experiment and metadata files are attached together, and only
                        // when an experiment file path is known.
                        imageResult.ExtraFiles.Add(new ResultFile("Image File", imageFile.FullName));
                        imageResult.ExtraFiles.Add(new ResultFile("Emd File", metadata.ExperimentFilepath));
                        imageResult.ExtraFiles.Add(new ResultFile("Metadata File", xmlFile));
                    }

                    veloxResults.AddImageResults(imageResult.ChannelId, imageResult);
                }
            }
        }

        //returns collection of image files from directory that match current acquistionGuid
        private List<FileInfo> GetResultFiles()
        {
            var directoryBase = new DirectoryInfo(currentAcquisitionDirectory);
            var exportedFiles = new List<FileInfo>();
            var acquisitionFilter = this.currentAcquisitionGuid.ToString();

            // Only UnauthorizedAccessException is caught, and it yields an empty list. Other
            // failures from GetFiles, such as a missing directory, reach the catch in
            // AcquisitionFinished.
            try
            {
                // The pattern is the Guid followed by "*.*", so only names beginning with the
                // current acquisition's Guid are returned.
                exportedFiles = directoryBase.GetFiles(acquisitionFilter + "*.*").ToList();
            }
            catch (UnauthorizedAccessException uae)
            {
                Log.Error(this, "Error getting result files", uae);
            }
            return exportedFiles;
        }

        /// <summary>
        /// Registers a channel under a fresh Guid, carrying the name and, when known, the element
        /// and mode. A transparent default color is shown as white and makes the channel
        /// non-additive. Any other color, including the white set for Stem images, makes it
        /// additive.
        /// </summary>
        private void CreateNewChannel(string channelName, VeloxMetadata metadata, VeloxResults veloxResults)
        {
            var channelMetadata = new Dictionary<string, object>
            {
                {"ChannelName", channelName},
            };

            if (metadata.Element != null)
            {
                channelMetadata.Add("Element", metadata.Element);
            }

            if (metadata.QuantificationMode != null)
            {
                channelMetadata.Add("QuantificationMode", metadata.QuantificationMode);
            }

            VeloxChannelGroup channelGroup = null;

            // An unknown mode is logged and registered as a new channel group named after the
            // mode. A null mode skips the lookup, so channelGroup and ChannelGroupGuid stay null.
            if ((metadata.QuantificationMode != null) && (false == veloxResults.TryGetChannelGroup(metadata.QuantificationMode, out channelGroup)))
            {
                Log.Warning(this, "Unknown Velox Quantification Mode in results: " + metadata.QuantificationMode);
                veloxResults.AddChannelGroup(new VeloxChannelGroup(metadata.QuantificationMode, metadata.QuantificationMode));
            }

            var channelRgb = new ChannelMetadata
            {
                Name = channelName,
                Color = metadata.DefaultColor == Color.Transparent ? Color.White : metadata.DefaultColor,
                IsAdditive = metadata.DefaultColor != Color.Transparent,
                Metadata = channelMetadata,
                ChannelGroupGuid = channelGroup?.Guid
            };

            veloxResults.AddChannel(Guid.NewGuid(), channelRgb);
        }
    }
}
