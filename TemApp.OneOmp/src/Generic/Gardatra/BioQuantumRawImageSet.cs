/*
 * Holds the ordered list of intermediate fraction files of one BioQuantum acquisition and serves
 * them as raw images by index. Create finds the files on disk by prefix and extension, sorts them
 * and adds each one through AddRawFile. AddRawFile raises ImageAvailable for each file and
 * Completed when the expected count is reached. GetImage checks the index, the presence of the
 * file and its lock state before loading it with ImageFileReader. DeleteImages removes the listed
 * files and then the storage folder if it is left empty.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using System;
    using Rendario;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Applications.Common.Omp.Interface.Types;
    using Rendario.Applications.Common.Types;
    using Rendario.Imaging;
    using Rendario.Imaging.IO;

    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Tasks;
    using TemApp.OneOmp.Interfaces.CameraCapabilities;

    public class BioQuantumRawImageSet : RawImageSet
    {
        /// <summary>
        /// Expected image count, which Create takes from the number of fractions. Completed and
        /// IsComplete compare against it.
        /// </summary>
        private readonly int _numberOfImages;

        private readonly List<string> _rawImageFiles;

        /// <summary>
        /// Static, so every constructor call replaces the provider that all instances use for
        /// existence, lock and delete checks.
        /// </summary>
        private static IFileSystemProvider FileSystemProvider { get; set; }

        public string[] AbsoluteFileNames { get; private set; }

        private readonly object _addLock = new object();

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event EventHandler Completed = (b, e) => { };

        public event EventHandler<EventArgs<int>> ImageAvailable = (b, e) => { };

        public BioQuantumRawImageSet(
            int numberOfExpectedImages,
            string storageFolder,
            IFileSystemProvider fileSystemProvider)
        {
            this._numberOfImages = numberOfExpectedImages;
            this._rawImageFiles = new List<string>(numberOfExpectedImages);
            this.StorageLocation = storageFolder;
            FileSystemProvider = fileSystemProvider.ThrowWhenNull("fileSystemProvider");
        }

        /// <summary>
        /// Requires intermediate images, equidistant fractionation and storage parameters. Create
        /// dereferences both FractionStorageParameters and FractionationType.
        /// </summary>
        public static bool CanCreateBioQuantumRawImageSet(IBioQuantumAcqParams acqParams)
        {
            return acqParams.Readout.IntermediateImages && acqParams.FractionationType is IEquidistantFractionation &&
                   acqParams.FractionStorageParameters != null;
        }

        public static Result<BioQuantumRawImageSet> Create(
            string rootStoragePath,
            IBioQuantumAcqParams acqParams,
            IFileSystemProvider fileSystemProvider,
            BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
        {
            try
            {
                var fileExtension = acqParams.FractionStorageParameters.FileFormat.ToFileExtension();
                // For K3 the pattern is the prefix, anything, then the extension. Other types need
                // a hyphen after the prefix, so prefix A gives A* or A-* followed by the
                // extension.
                var searchPattern = bioQuantumCameraDetectorType == BioQuantumCameraDetectorType.K3
                                        ? acqParams.FractionStorageParameters.FileNamePrefix + "*" + fileExtension
                                        : acqParams.FractionStorageParameters.FileNamePrefix + "-*" + fileExtension;
                var storagePath = Path.Combine(rootStoragePath, acqParams.FractionStorageParameters.Path);
                var files = fileSystemProvider.GetFilesFromDirectory(storagePath, searchPattern).ToArray();
                // Image indices follow this culture-invariant string sort, so A-10 comes before
                // A-2.
                Array.Sort(files, StringComparer.InvariantCulture);

                var imageSet = new BioQuantumRawImageSet(
                    acqParams.FractionationType.NumberOfFractions,
                    storagePath,
                    fileSystemProvider)
                                   {
                                       AbsoluteFileNames = files
                                   };

                // No caller can subscribe while Create runs, so the events raised here reach only
                // the empty handlers. Callers must check IsComplete afterwards.
                foreach (var file in files)
                {
                    imageSet.AddRawFile(file);
                }

                return Result.Ok(imageSet);
            }
            catch (Exception exception)
            {
                // Any exception becomes a failed result that carries only the exception message.
                return (Result<BioQuantumRawImageSet>)Result.Failed(exception.Message);
            }
        }

        protected void OnCompleted()
        {
            this.Completed(this, new EventArgs());
        }

        protected void OnImageAvailable(int imageNr)
        {
            this.ImageAvailable(this, new EventArgs<int>(imageNr));
        }

        /// <summary>
        /// False when more files were added than expected, as well as when fewer were added.
        /// </summary>
        public bool IsComplete => this._numberOfImages == this._rawImageFiles.Count;

        public string StorageLocation { get; }

        protected override int NumberOfImages => this._numberOfImages;

        /// <summary>
        /// Indices below the number of added files count as available. Negative values are left to
        /// the range check that GetImage runs first.
        /// </summary>
        public bool IsImageAvailable(int imageNr)
        {
            return imageNr < this._rawImageFiles.Count;
        }

        /// <summary>
        /// The checks run in the order range, availability, file presence and then lock retries, so
        /// a missing file is reported before any waiting.
        /// </summary>
        protected override RawImage GetImage(int imageNr)
        {
            this.ThrowIfImageNrOutOfRange(imageNr);
            this.ThrowIfImageNotAvailable(imageNr);
            this.ThrowIfSourceIsMissing(imageNr);
            this.ThrowIfSourceIsLockedAfterRetries(imageNr);
            return this.RetrieveIntermediateImage(imageNr);
        }

        public bool IsEmpty()
        {
            return !this._rawImageFiles.Any();
        }

        public bool HasFailures { get; internal set; }

        public void DeleteImages()
        {
            foreach (var image in this._rawImageFiles)
            {
                this.TryDeleteFile(image);
            }

            this.TryDeleteFolderIfEmpty(this.StorageLocation);
        }

        public void AddRawFile(string fileName)
        {
            int numberOfImagesAvailable;
            lock (this._addLock)
            {
                this._rawImageFiles.Add(fileName);
                // The index is computed under the lock so that concurrent adds get distinct
                // numbers. The events are raised after the lock is released.
                numberOfImagesAvailable = this._rawImageFiles.Count - 1;
            }

            this.OnImageAvailable(numberOfImagesAvailable);

            // Completed fires only when the added file is the last expected one. With 3 expected,
            // the third add gives index 2 and 2 + 1 = 3. Further adds do not fire it again.
            if (numberOfImagesAvailable + 1 == this._numberOfImages)
            {
                this.OnCompleted();
            }
        }

        private void ThrowIfImageNotAvailable(int imageNr)
        {
            if (!this.IsImageAvailable(imageNr))
            {
                throw new InvalidOperationException(
                    "The intermediate image with specified index is not yet available");
            }
        }

        private void ThrowIfSourceIsMissing(int imageNr)
        {
            var fileName = this._rawImageFiles[imageNr];
            if (!FileSystemProvider.FileExists(fileName))
            {
                throw new FileNotFoundException(
                    $"Raw source image file #{imageNr} does not exist",
                    fileName);
            }
        }

        /// <summary>
        /// Checks the lock at most three times and waits one second after each locked result. A
        /// file still locked at the third check throws after about three seconds of blocking.
        /// </summary>
        private void ThrowIfSourceIsLockedAfterRetries(int imageNr)
        {
            var fileName = this._rawImageFiles[imageNr];
            var retryCount = 1;
            while (retryCount <= 3)
            {
                if (FileSystemProvider.IsFileLocked(fileName))
                {
                    Log.Notification.Warning(
                        nameof(ThrowIfSourceIsLockedAfterRetries),
                        "Intermediate image file #{0} is locked; retrying after 1 second; attempt: {1}",
                        imageNr,
                        retryCount);
                    Task
                        .Delay(1000)
                        .Wait();
                }
                else
                {
                    return;
                }

                ++retryCount;
            }

            throw new UnauthorizedAccessException(
                $"Intermediate image file #{imageNr} is locked and can not be accessed");
        }

        private void TryDeleteFile(string fileName)
        {
            try
            {
                // Failures are logged and not rethrown, so one file that cannot be deleted does
                // not stop the others.
                FileSystemProvider.DeleteFileSafe(fileName);
            }
            catch (Exception x)
            {
                Log.Notification.Warning(
                    nameof(TryDeleteFile),
                    $"Cannot delete intermediate image {fileName}; reason: {x}");
            }
        }

        private void TryDeleteFolderIfEmpty(string folder)
        {
            if (!FileSystemProvider.DirectoryExists(folder))
            {
                return;
            }

            try
            {
                var hasContents = FileSystemProvider
                                        .EnumerateFileSystemEntries(folder)
                                        .Any();
                if (!hasContents)
                {
                    // The non-recursive delete is attempted only when no entries remain, so any
                    // other files keep the folder in place.
                    FileSystemProvider.DeleteDirectory(folder, false);
                }
            }
            catch (Exception x)
            {
                Log.Notification.Warning(
                    nameof(TryDeleteFolderIfEmpty),
                    $"Cannot delete intermediate image folder {folder}; reason: {x}");
            }
        }

        private RawImage RetrieveIntermediateImage(int imageNr)
        {
            var fileName = this._rawImageFiles[imageNr];
            // Loads from the stored path on every call; no image is cached.
            return ImageFileReader.Load(fileName);
        }
    }
}
