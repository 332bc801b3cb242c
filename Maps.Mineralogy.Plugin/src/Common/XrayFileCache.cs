/*
 * Stores spectra as fixed-size records of raw channel counts appended to a temporary file, and
 * rebuilds them by index. The first spectrum appended fixes the channel count and record size that
 * later appends must match. It is also the template whose beam energy, calibration and live and
 * real times are given to every retrieved spectrum, so a retrieved spectrum keeps only its own
 * counts. Reads and writes lock on the stream, and each returns to the position it needs before
 * working. Close deletes the file and resets the count; Dispose just calls Close.
 */
using System;
using System.IO;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Welteren.Utils.Common.ArrayHelpers;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// Helper class to allow storage of x-ray data to a cache file instead of keeping references in memory.
    /// </summary>
    public sealed class XrayFileCache : IXrayCache, IDisposable
    {
        /// <summary>
        /// Null after Close.
        /// </summary>
        private FileStream fs;
        /// <summary>
        /// Template for channel count and for the metadata of every spectrum rebuilt by
        /// RetrievePreviousSpectrum.
        /// </summary>
        private ISpectrum firstSpectrum;

        public XrayFileCache()
        {
            // GetTempFileName creates an empty file, which OpenOrCreate then opens for reading and
            // writing.
            this.Filename = Path.GetTempFileName();
            fs = new FileStream(this.Filename, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            this.Count = 0;
        }

        private void StoreFirstSpectrum(ISpectrum spectrum)
        {
            this.firstSpectrum = spectrum;
            this.channelCount = spectrum.ChannelCounts.Count;
        }

        public string Filename { get; }

        /// <summary>
        /// Both stay -1 until the first spectrum fixes the channel count and the byte length of one
        /// record.
        /// </summary>
        private int channelCount = -1;
        private long storedSpectraSize = -1;

        public int Count { get; private set; }

        public int AppendSpectrum(ISpectrum spectrum)
        {
            var firstSpectrum = false;

            if (this.firstSpectrum == null)
            {
                this.StoreFirstSpectrum(spectrum);
                firstSpectrum = true;
            }
            else if (spectrum.ChannelCounts.Count != this.channelCount)
            {
                throw new ArgumentException($"The number of channels {spectrum.ChannelCounts.Count} needs to match the setup {this.channelCount}");
            }


            lock(fs)
            {
                // Reads move the stream position, so each append seeks back to the end first.
                fs.Seek(0, SeekOrigin.End);
                var bytes = ArrayConverter.ConvertIntArrayToBytes(ArrayConverter.AsIntArray(spectrum.ChannelCounts));
                fs.Write(bytes, 0, bytes.Length);

                if (firstSpectrum)
                {
                    // Every later record is assumed to have this length, which the channel-count
                    // check above upholds.
                    storedSpectraSize = bytes.Length;
                }

                // Returns the index before incrementing, so the first spectrum is 0, the second 1,
                // and so on.
                return this.Count++;
            }
        }

        public ISpectrum RetrievePreviousSpectrum(int index)
        {
            if (Count == 0)
            {
                throw new ArgumentOutOfRangeException("No spectra are stored");
            }

            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), $"The requested index must be between 0 and {Count}");
            }

            lock (fs)
            {
                // Records are packed back to back; with 16384-byte records, index 3 starts at byte
                // 49152.
                var start = index * storedSpectraSize;

                if (start > fs.Length)
                {
                    throw new FileFormatException($"Intended to seek to offset {start} but the file length is only {fs.Length}");
                }

                fs.Seek(start, SeekOrigin.Begin);

                var bytes = new byte[storedSpectraSize];

                var read = fs.Read(bytes, 0, bytes.Length);
                // A short read throws rather than returning a partly filled spectrum.
                if (read != bytes.Length)
                {
                    throw new FileFormatException($"Tried to read {storedSpectraSize} bytes, but only managed to read {read}");
                }

                var valueBuffer = ArrayConverter.ConvertByteArrayToInts(bytes);

                // Only the counts come from the file; calibration, beam energy and times come from
                // the first spectrum, and the configuration strings are empty.
                var spectrumCopy = new MeasuredSpectrum(new SystemConfiguration(string.Empty, string.Empty, firstSpectrum.BeamKeV), firstSpectrum.EnergyPerChannelKeV, firstSpectrum.ZeroPeakChannelOffset,
                                                        firstSpectrum.LiveTime, firstSpectrum.RealTime, firstSpectrum.ZeroPeakEnergyOffsetKeV.GetValueOrDefault(), valueBuffer.AsLongArray(), firstSpectrum.MnFWHMKv.GetValueOrDefault());

                return spectrumCopy;
            }
        }

        /// <summary>
        /// After the first call fs is null, so repeated calls skip the file work and only reset the
        /// count and the template.
        /// </summary>
        public void Close()
        {
            if (fs != null)
            {
                fs?.Close();
                fs?.Dispose();
                fs = null;
                File.Delete(Filename);
            }
            
            Count = 0;
            firstSpectrum = null;
        }

        public void Dispose()
        {
            this.Close();
        }
    }
}
