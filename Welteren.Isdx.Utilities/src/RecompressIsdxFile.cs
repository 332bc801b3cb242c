using QemScan.SampleMeasurement;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Welteren.Isdx.Utilities
{
    /// <summary>
    /// Each failure is reported as a ReturnErrorCodes value instead of an exception, except for
    /// failures inside the copy itself.
    /// </summary>
    public static class RecompressIsdxFile
    {
        /// <summary>
        /// A list of possible status codes that may be returned from the program
        /// </summary>
        public enum ReturnErrorCodes
        {
            /// <summary>
            /// A successful run.
            /// </summary>
            Success = 0,
            /// <summary>
            /// A not enough argument error.
            /// </summary>
            NotEnoughArguments = 1,
            /// <summary>
            /// Source file does not exist error.
            /// </summary>
            SourceFileDoesNotExist = 2,
            /// <summary>
            /// Source file cannot be opened error.
            /// </summary>
            SourceFileCannotBeOpened = 3,
            /// <summary>
            /// Destination file cannot be opened error.
            /// </summary>
            DestinationFileCannotBeOpened = 4,
            /// <summary>
            /// Destination file exists and cannot be deleted error.
            /// </summary>
            DestinationFileExistsAndCannotBeErased = 5,
            /// <summary>
            /// Source file invalid error.
            /// </summary>
            SourceFileIsNotAValidIsdxFile = 6,
            /// <summary>
            /// Destination file cannot be opened as an ISDX file error.
            /// </summary>
            DestinationFileCannotBeOpenedAsAnIsdxFile = 7,
            /// <summary>
            /// Source file is already compressed in the latest version error.
            /// </summary>
            AlreadyCompressed = 8,
            /// <summary>
            /// Process cancelled by user
            /// </summary>
            RecompressionTaskCancelled = 9
        };

        /// <summary>
        /// Copies every spectrum in source order and returns AlreadyCompressed for a file that is
        /// already in the current format.
        /// </summary>
        public static ReturnErrorCodes CompressIsdxFile(string sourceXrayFile, string destinationXrayFile, IProgressDisplay progressDisplay, CancellationToken cancellationToken)
        {
            // UInt32.MaxValue means "no limit", because it can never be below the source count.
            // Passing false keeps the copy in source order.
            return CompressIsdxFile(sourceXrayFile, destinationXrayFile, progressDisplay, cancellationToken, UInt32.MaxValue, false);
        }

        [Obsolete]
        public static ReturnErrorCodes CompressIsdxFile(string sourceXrayFile, string destinationXrayFile, IProgressDisplay progressDisplay, CancellationToken cancellationToken, uint maxSpectraToCopy, bool randomOrder)
        {
            if (!File.Exists(sourceXrayFile))
            {
                return ReturnErrorCodes.SourceFileDoesNotExist;
            }

            // Make sure the destination file doesnt already exist
            try
            {
                // Any existing destination is deleted before the source is even opened. It is lost
                // even if a later step fails.
                if (File.Exists(destinationXrayFile))
                {
                    File.Delete(destinationXrayFile);
                }
            }
            catch (Exception)
            {
                return ReturnErrorCodes.DestinationFileExistsAndCannotBeErased;
            }

            // Make sure the destination file can be created and opened
            try
            {
                // CreateNew fails if the file is there, so this checks that the path can really be
                // created and written. The probe file is removed again so that OpenForWriting
                // later starts from no file.
                FileStream fileTest = new FileStream(destinationXrayFile, FileMode.CreateNew);
                fileTest.Close();
                File.Delete(destinationXrayFile);
            }
            catch (Exception)
            {
                return ReturnErrorCodes.DestinationFileCannotBeOpened;
            }

            using (var sourceXrayIOfile = new XrayIO())
            {
                // Open the source file
                if (!sourceXrayIOfile.OpenForReading(sourceXrayFile))
                {
                    return ReturnErrorCodes.SourceFileIsNotAValidIsdxFile;
                }

                // An up-to-date file is skipped only for a straight copy. A random-subset request
                // still runs on a current-format file, because it produces a different set of
                // spectra.
                if ((sourceXrayIOfile.FileVersion >= sourceXrayIOfile.DefaultFileVersion) && (!randomOrder))
                {
                    // The file is already in the latest format
                    if (progressDisplay != null)
                    {
                        progressDisplay.UpdateProgress(100.0);
                    }
                    return ReturnErrorCodes.AlreadyCompressed;
                }
                // This is set only after the early return for an up-to-date file, so that check
                // runs in the default mode.
                sourceXrayIOfile.BatchProcessingMode = true;
                using (XrayIO destXrayIOfile = new XrayIO())
                {
                    // Open the destination file
                    if (!destXrayIOfile.OpenForWriting(destinationXrayFile))
                    {
                        return ReturnErrorCodes.DestinationFileCannotBeOpenedAsAnIsdxFile;
                    }


                    // Copy the metadata
                    CopyMetadata(sourceXrayIOfile, destXrayIOfile);

                    // Copy the spectra
                    Random rnd = new Random();
                    // The copy count is the smaller of the limit and the source's spectrum count.
                    // An empty source copies only the metadata.
                    for (uint i = 0; i < Math.Min(maxSpectraToCopy, sourceXrayIOfile.SpectraCount); ++i)
                    {
                        uint spectrumIndex = i;
                        // Random picking applies only when a real limit was given. With the
                        // UInt32.MaxValue default, spectra are copied in source order even if
                        // randomOrder is true.
                        if ((randomOrder) && (maxSpectraToCopy < UInt32.MaxValue))
                        {
                            // Indexes are drawn independently from the whole source, so the same
                            // spectrum can be copied more than once and some may never be copied.
                            // With 10 source spectra and a limit of 4, for example, the output
                            // could hold spectra 7, 2, 7 and 0.
                            spectrumIndex = (uint)rnd.Next((int)sourceXrayIOfile.SpectraCount);
                        }
                        long[] spectrum = sourceXrayIOfile.GetSpectrumAsLong(spectrumIndex);
                        destXrayIOfile.AppendSpectra(spectrum);

                        // Update the progress display every so often
                        if (i % (512) == 0)
                        {
                            // Progress is a share of the full source count, from 0 up to 100. The
                            // loop samples it only on every 512th spectrum, starting with the
                            // first.
                            double progress = (double)i / (sourceXrayIOfile.SpectraCount) * 100;
                            if (progressDisplay != null)
                            {
                                progressDisplay.UpdateProgress(progress);
                            }

                            // Cancellation is only checked at these progress points, so up to 511
                            // more spectra may be written after a request. The partly written
                            // destination file is left in place.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return ReturnErrorCodes.RecompressionTaskCancelled;
                            }
                        }
                    }
                    if (progressDisplay != null)
                    {
                        progressDisplay.UpdateProgress(100.0);
                    }
                }
            }

            return ReturnErrorCodes.Success;
        }

        /// <summary>
        /// Copy over all metadata from one ISDX file to another
        /// </summary>
        /// <param name="sourceIsdxFile">The file which is being read from</param>
        /// <param name="destIsdxFile">The file which is being written to</param>
        static void CopyMetadata(XrayIO sourceIsdxFile, XrayIO destIsdxFile)
        {
            destIsdxFile.BeamVoltageKeV = sourceIsdxFile.BeamVoltageKeV;
            destIsdxFile.ChannelEnergyKeV = sourceIsdxFile.ChannelEnergyKeV;
            destIsdxFile.CopperCountRate = sourceIsdxFile.CopperCountRate;
            destIsdxFile.EdsCalibration = sourceIsdxFile.EdsCalibration;
            destIsdxFile.MnFwHmKv = sourceIsdxFile.MnFwHmKv;
            destIsdxFile.SemConfiguration = sourceIsdxFile.SemConfiguration;
            destIsdxFile.SemType = sourceIsdxFile.SemType;
            destIsdxFile.XrayDetectorModelID = sourceIsdxFile.XrayDetectorModelID;
            destIsdxFile.ZeroPeakChannelOffset = sourceIsdxFile.ZeroPeakChannelOffset;
        }
    }
}
