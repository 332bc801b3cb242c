using System;

namespace Rendario.Applications.SelveLix.BasicTypes.QemScan
{
    /// <summary>
    /// Reads and writes X-ray spectrum files; dispose it to release the file.
    /// </summary>
    public interface IXrayIO : IDisposable
    {
        /// <summary>
        /// Returns false when the file cannot be opened.
        /// </summary>
        bool OpenForReading(string filename);
        bool OpenForWriting(string filename);
        /// <summary>
        /// retainExistingData decides whether spectra already in the file are kept.
        /// </summary>
        bool OpenAndAppendExistingFile(string filename, bool retainExistingData);
        void Close();
        /// <summary>
        /// Spectrum by index; bufferHint lets a caller pass an array for reuse.
        /// </summary>
        long[] GetSpectrumAsLong(uint idx, long[] bufferHint = null);

        ///<summary>Appends spectrum onto the end of the file.
        ///</summary>
        ///<param name="spectrum"></param>
        ///<returns>Returns true on success, false on failure.</returns>
        ///<remarks> spectrum is an array representing the bins of an X-ray
        ///spectrum. The first element is the count at 0 eV and the last
        ///being the count above 2048*ChannelEnergy. Uses ChannelEnergy to
        ///calculate Ex.
        ///</remarks>
        bool AppendSpectra(long[] spectrum);
        /// <summary>
        /// Batch mode for bulk appends.
        /// </summary>
        bool BatchProcessingMode { get; set; }

        /// <summary>
        /// Number of spectra in the file.
        /// </summary>
        uint SpectraCount { get; }
        bool IsOpen { get; }

        double BeamVoltageKeV { get; set; }
        double ChannelEnergyKeV { get; set; }
        float MnFwHmKv { get; set; }
        ushort ZeroPeakChannelOffset { get; set; }
        double CopperCountRate { get; set; }
        string XrayDetectorModelID { get; set; }
        string SemType { get; set; }
        ISemConfiguration SemConfiguration { get; set; }

        /// <summary>
        /// Ratio reached by the file's compression.
        /// </summary>
        double CompressionRatio { get; }

        string FileName { get; }
        double FileVersion { get; }
        double DefaultFileVersion { get; }
        IEdsSystemCalibration EdsCalibration { get; set; }
        /// <summary>
        /// Every spectrum in the file has this many channels.
        /// </summary>
        int NumChannelsForAllSpectra { get; }
    }
}
