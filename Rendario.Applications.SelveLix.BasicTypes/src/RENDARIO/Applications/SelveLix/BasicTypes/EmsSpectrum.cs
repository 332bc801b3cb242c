/*
 * Represents an EDS spectrum plus its acquisition metadata and converts it to and from EMSA/MAS
 * text. The constructors adapt other spectrum shapes to the base Spectrum constructor.
 * LoadFromEMSStream reads tagged header lines into locals and switches to data mode at SPECTRUM
 * once NPOINTS is known, filling a fixed-size channel array. After reading, it converts eV units,
 * optionally shifts the zero-peak offset out of the data, and parses the date.
 * GetSpectrumAsEmsFormat writes the same tags back, and SaveAs and LoadFromFile wrap these two
 * with file access.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.System;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class EmsSpectrum : Spectrum, IEmsSpectrum
    {
        /// <summary>
        /// A null ZeroPeakEnergyOffsetKeV on the source becomes 0.
        /// </summary>
        public EmsSpectrum(ISpectrum spectrum, double? bse, string description)
            : this(spectrum.ChannelCounts, spectrum.ZeroPeakChannelOffset, spectrum.EnergyPerChannelKeV, spectrum.BeamKeV,
                spectrum.LiveTime, spectrum.RealTime, bse, description, spectrum.MnFWHMKv, spectrum.ZeroPeakEnergyOffsetKeV ?? 0)
        {
        }

        /// <summary>
        /// Classification spectra carry no offsets, so both the channel and energy offsets are
        /// passed as 0.
        /// </summary>
        public EmsSpectrum(ISpectrumForClassification<long> spectrum, double? bse, string description)
            : this(spectrum.Points, 0, spectrum.EnergyPerChannelKeV, spectrum.BeamKeV, spectrum.LiveTime, spectrum.RealTime, bse, description, spectrum.MnFWHMKv, 0)
        {
        }

        /// <summary>
        /// Math.Round with no mode rounds midpoints to even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public EmsSpectrum(ISpectrumForClassification<double> spectrum, double? bse, string description)
            : this(spectrum.Points.Select(dv => (long)Math.Round(dv)).ToArray(), 0, spectrum.EnergyPerChannelKeV, spectrum.BeamKeV, spectrum.LiveTime, spectrum.RealTime, bse, description, spectrum.MnFWHMKv, 0)
        {
        }

        public EmsSpectrum(IEnumerable<long> rawSpectrum, int zeroPeakChannelOffset, double energyPerChannelKeV, double beamVoltageKeV, double? liveTime, double? realTime, double? bse, string description, double? mnfwhm, double zeroPeakEnergyOffsetKv)
            : base(rawSpectrum, beamVoltageKeV, energyPerChannelKeV, mnfwhm, zeroPeakChannelOffset, liveTime, realTime, zeroPeakEnergyOffsetKv)
        {
            Bse = bse;
            Description = description;
        }

        /// <summary>
        /// Guid.Empty means unset; the writer then omits the GRAINID or PARTICLEID line.
        /// </summary>
        public Guid GrainGuid { get; set; } = Guid.Empty;
        public Guid ParticleGuid { get; set; } = Guid.Empty;

        public double? Bse { get; set; }
        public string Description { get; set; }
        public string RtDet { get; set; }
        public string EdsDetectorValue{ get; set; }
        public string AcquisitionSystem { get; set; }
        public DateTime? Date { get; set; }

        public double DetectorAngle { get; set; }
        public double BeamCurrent { get; set; }
        public CurrentUnit BeamCurrentUnit { get; set; }

        /// <summary>
        /// The file name without its extension replaces any TITLE read from the file; for example,
        /// a path ending in s01.msa gives the description "s01".
        /// </summary>
        public static EmsSpectrum LoadFromFile(string filename, bool removeZeroPeakOffset)
        {
            using (var reader = new StreamReader(filename))
            {
                var spectrum = LoadFromEMSStream(reader, removeZeroPeakOffset);
                spectrum.Description = Path.GetFileNameWithoutExtension(filename);
                return spectrum;
            }
        }

        public static EmsSpectrum LoadFromEMSStream(TextReader reader, bool removeZeroPeakOffset)
        {
            // ParseDouble tries this en-AU culture first, and the final general parse in
            // ParseDateTime also uses it.
            using (CultureScope.SetCulture(CultureInfo.CreateSpecificCulture("en-AU")))
            {// Ensure that decimal separator is always '.', no matter what happens to be current culture
                // Any leading '#' characters are skipped. The tag is everything up to the first
                // colon, and the value is the rest. For example, "##RTDET      : x" gives the tag
                // "RTDET" after trimming. Lines with no colon fail to match and are treated as
                // data.
                var rexMatch = new Regex(@"\#*(?<tag>.[^:]*):(?<value>.*)");
                string line;
                var expectedPoints = 0; // Expected number of points from # NPOINTS
                var points = 0; // Actual number of points received
                var zeroPeakChannelOffset = 0;
                var zeroPeakEnergyOffsetKeV = 0d;
                var isEmsSpectrum = false;
                string title = null;
                long[] data = new long[0];
                double? liveTime = null;
                double? realTime = null;
                double detectorAngle = 0;
                double beamKv = 0;
                var beamCurrent = 0D;
                var currentUnit = CurrentUnit.NA;
                var energyPerChannelKeV = 0D;
                // The factor is 1 for keV and 1000 for eV. Division happens only after every line
                // is read, so XUNITS may come before or after the values it scales.
                var unitConversionFactor = 1D;
                double? mnfwhm = null;
                // Unlike liveTime and realTime, bse starts at 0, so a file with no BSE tag yields
                // 0 rather than null.
                double? bse = 0;
                string rtDet = null;
                string edsDet = null;
                string acquisitionSystem = null;
                DateTime? date = null;
                string dateString = null;
                string timeString = null;

                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length <= 0) continue;
                    var match = rexMatch.Match(line);
                    if (match.Success)
                    {
                        var tag = match.Groups["tag"].Value.Trim();
                        // ENDOFDATA needs NPOINTS because data mode can only start after it.
                        // Without NPOINTS, this tag matches no branch and is ignored.
                        if (string.Compare(tag, "ENDOFDATA", StringComparison.OrdinalIgnoreCase) == 0 && expectedPoints > 0)
                        {	// We know how many channels we expect, stop reading when we get to them
                            isEmsSpectrum = false;
                        }
                        else if (string.Compare(tag, "TITLE", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            title = match.Groups["value"].Value.Trim();
                        }
                        else if (string.Compare(tag, "DATE", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            dateString = match.Groups["value"].Value.Trim();
                        }
                        else if (string.Compare(tag, "TIME", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            timeString = match.Groups["value"].Value.Trim();
                        }
                        else if (tag.ToUpper().StartsWith("LIVETIME"))
                        {
                            liveTime = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (tag.ToUpper().StartsWith("REALTIME"))
                        {
                            realTime = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (tag.ToUpper().StartsWith("ELEVANGLE"))
                        {
                            detectorAngle = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (tag.ToUpper().StartsWith("PROBECUR -NA"))
                        {
                            beamCurrent = ParseDouble(match.Groups["value"].Value.Trim());
                            currentUnit = CurrentUnit.MinusNA;
                        }
                        else if (tag.ToUpper().StartsWith("PROBECUR"))
                        {
                            beamCurrent = ParseDouble(match.Groups["value"].Value.Trim());
                            currentUnit = CurrentUnit.NA;
                        }
                        else if (tag.ToUpper().StartsWith("BEAMKV"))
                        {
                            beamKv = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (tag.ToUpper().StartsWith("XUNITS"))
                        {
                            var units = match.Groups["value"].Value.Trim();
                            if (string.Compare(units, "eV", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                unitConversionFactor = 1000D;
                            }
                            else if (string.Compare(units, "keV", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                unitConversionFactor = 1.0D;
                            }
                        }
                        else if (string.Compare(tag, "XPERCHAN", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            energyPerChannelKeV = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (tag.ToUpper().StartsWith("MNFWHM"))
                        {
                            mnfwhm = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (string.Compare(tag, "BSE", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            bse = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (string.Compare(tag, "NPOINTS", StringComparison.OrdinalIgnoreCase) == 0 && points == 0)
                        {
                            expectedPoints = int.Parse(match.Groups["value"].Value.Trim(), NumberStyles.Any);
                        }
                        else if (string.Compare(tag, "CHOFFSET", StringComparison.OrdinalIgnoreCase) == 0 && zeroPeakChannelOffset == 0)
                        {
                            zeroPeakChannelOffset = int.Parse(match.Groups["value"].Value.Trim(), NumberStyles.Any);
                        }
                        else if (string.Compare(tag, "OFFSET", StringComparison.OrdinalIgnoreCase) == 0 && zeroPeakChannelOffset == 0)
                        {
                            zeroPeakEnergyOffsetKeV = ParseDouble(match.Groups["value"].Value.Trim());
                        }
                        else if (string.Compare(tag, "RTDET", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            rtDet = match.Groups["value"].Value.Trim();
                        }
                        else if (string.Compare(tag, "EDSDET", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            edsDet = match.Groups["value"].Value.Trim();
                        }
                        else if (tag.ToUpper().StartsWith("SYSTEM"))
                        {
                            acquisitionSystem = match.Groups["value"].Value.Trim();
                        }
                        else if (string.Compare(tag, "SPECTRUM", StringComparison.OrdinalIgnoreCase) == 0 && expectedPoints > 0)
                        {
                            isEmsSpectrum = true;
                            data = new long[expectedPoints];
                        }
                    }
                    else if (isEmsSpectrum)
                    {
                        //1 242 4 0,0,0,0,0,0,0,0
                        var seperator = ';'; //First check for ';'

                        // The net effect is that a line containing any ';' splits on ';', and
                        // every other line splits on ','.
                        if (!line.Contains(";"))
                        {
                            seperator = '\0';
                        }
                        if (seperator == 0)
                        {
                            seperator = ',';	// Not found, so presumably separated by ','
                        }
                        foreach (var str in line.Split(seperator))
                        {
                            var strTrimmed = str.Trim();
                            // Empty tokens are skipped, so a trailing separator such as "1, 2, "
                            // adds only two values.
                            if (strTrimmed.Length <= 0) continue;
                            // Values beyond NPOINTS are dropped. The break only ends this line,
                            // and every later data line breaks at once.
                            if (points >= data.Length) break;
                            data[points++] = (long)Math.Round(ParseDouble(strTrimmed), 0);
                        }
                    }
                }
                // For example, XPERCHAN 10 with XUNITS eV becomes 0.01 keV per channel. A null
                // mnfwhm stays null through the division.
                if (unitConversionFactor != 1.0D)
                {
                    energyPerChannelKeV /= unitConversionFactor;
                    mnfwhm = mnfwhm/unitConversionFactor;	// KV value is stored in 'eV' headings
                    zeroPeakEnergyOffsetKeV /= unitConversionFactor;
                }
                // The offset must lie strictly inside the array. This keeps the shift in range and
                // lets RemoveZeroPoint read points[i + 1] for every i below the offset.
                if (removeZeroPeakOffset && zeroPeakChannelOffset > 0 && zeroPeakChannelOffset < data.Length)
                {
                    Offset(data, zeroPeakChannelOffset);
                    RemoveZeroPoint(data, zeroPeakChannelOffset);
                    // Both offsets are reset because the stored data no longer contains the
                    // shifted channels.
                    zeroPeakChannelOffset = 0;
                    zeroPeakEnergyOffsetKeV = 0d;
                }
                if (!string.IsNullOrEmpty(dateString))
                {
                    // DATE alone is parsed on its own; with TIME, the two are joined by one space.
                    var resultString = string.IsNullOrEmpty(timeString) ? dateString : string.Format("{0} {1}", dateString, timeString);
                    date = ParseDateTime(resultString);
                }
                // Detector names go through DeviceNameMangler before they are stored; the raw
                // header values are not kept.
                return new EmsSpectrum(data, zeroPeakChannelOffset, energyPerChannelKeV, beamKv, liveTime, realTime, bse, title, mnfwhm, zeroPeakEnergyOffsetKeV)
                {
                    RtDet = DeviceNameMangler.GetXrayDetectorName(rtDet),
                    EdsDetectorValue = DeviceNameMangler.GetXrayDetectorName(edsDet),
                    AcquisitionSystem = acquisitionSystem,
                    DetectorAngle = detectorAngle,
                    BeamCurrent = beamCurrent,
                    BeamCurrentUnit = currentUnit,
                    Date = date
                };
            }
        }

        /// <summary>
        /// Shifts every channel left by channelOffset and zeros the freed channels at the right
        /// end. For example, with an offset of 3, [a,b,c,d,e,f,g] becomes [d,e,f,g,0,0,0]. The
        /// caller must ensure channelOffset is less than points.Count.
        /// </summary>
        protected static void Offset(IList<long> points, int channelOffset)
        {
            for (var i = channelOffset; i < points.Count; i++)
            {// Swap channels left channelOffset
                points[i - channelOffset] = points[i];
            }
            for (var i = points.Count - channelOffset; i < points.Count; i++)
            {// Zero right end of channels
                points[i] = 0;
            }
        }
        /// <summary>
        /// Zeros channels from the start of the already shifted data, stopping at the first channel
        /// that was already 0 or where counts rise after the first fifth of the offset. The
        /// stopping channel itself is still zeroed. For an offset of 10, a rise is honoured only
        /// from index 3 on, because 10 / 5 is 2 in integer division.
        /// </summary>
        protected static void RemoveZeroPoint(IList<long> points, int channelOffset)
        {
            var found = false;
            for (var i = 0; i < channelOffset && !found; i++)
            {	// Bring channel values down by one from counts in first channel
                if (points[i] == 0)
                    found = true;
                if (points[i + 1] > points[i])
                {
                    if (i > channelOffset / 5) // 5% of the way through the offset, or should be!
                        found = true;
                }
                points[i] = 0;
            }
        }

        /// <summary>
        /// Under the loader's en-AU scope, "1.5" succeeds on the first attempt; each later culture
        /// is tried only if the earlier ones fail, and FormatException is thrown after all three
        /// fail.
        /// </summary>
        private static double ParseDouble(string str)
        {
            double d;
            if (double.TryParse(str, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            if (double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            // Could be a string in french style locale-(0,25), which would result in 0.25, parse with french locale
            if (double.TryParse(str, NumberStyles.Float, CultureInfo.CreateSpecificCulture("fr-FR"), out d))
            {
                return d;
            }
            throw new FormatException("Unable to parse " + str);
        }

        /// <summary>
        /// The exact formats first, then the general parse; it never throws.
        /// </summary>
        private static DateTime ParseDateTime(string str)
        {
            // The writer's DATE and TIME joined give a day, month name, year and seconds. That
            // matches none of the three exact patterns, so such input always reaches the general
            // parse.
            DateTime result;
            if (DateTime.TryParseExact(str, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
            {
                return result;
            }
            if (DateTime.TryParseExact(str, "dd-MMM-yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
            {
                return result;
            }
            if (DateTime.TryParseExact(str, "dd-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
            {
                return result;
            }
            if (DateTime.TryParse(str, out result))
            {
                return result;
            }
            // Input that no pattern accepts yields the time of parsing rather than an error.
            return DateTime.Now;
        }


        /// <summary>
        /// The directory is created when missing, and FileMode.Create overwrites an existing file
        /// of the same name.
        /// </summary>
        public void SaveAs(string filename)
        {
            var dir = Path.GetDirectoryName(filename);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (var writer = new StreamWriter(new FileStream(filename, FileMode.Create)))
            {
                writer.Write(GetSpectrumAsEmsFormat());
            }
        }


        public string GetSpectrumAsEmsFormat()
        {
            using (CultureScope.SetCulture(CultureInfo.InvariantCulture)) // Ensure that decimal separator is always '.', no matter what happens to be current culture
            {
                // A null Date is written as the current time.
                var dt = Date ?? DateTime.Now;
                var month = dt.ToString("MMM");
                using (var writer = new StringWriter(CultureInfo.InvariantCulture))
                {
                    writer.WriteLine("#FORMAT      : EMSA/MAS SPECTRAL DATA FILE");
                    writer.WriteLine("#VERSION     : 1.0");
                    writer.WriteLine("#TITLE       : {0}", Description);
                    // D2 only sets a minimum width, so a four-digit year is written in full.
                    writer.WriteLine("#DATE        : {0:D2}-{1}-{2:D2}", dt.Day, month, dt.Year);
                    writer.WriteLine("#TIME        : {0:D2}:{1:D2}:{2:D2}", dt.Hour, dt.Minute, dt.Second);
                    // NPOINTS equals the channel count, so reloading allocates exactly the number
                    // of values written below.
                    writer.WriteLine("#NPOINTS     : {0}", ChannelCounts.Count);
                    // This matches the eight values per data row written below.
                    writer.WriteLine("#NCOLUMNS    : {0}", 8);
                    // The energy values are written in keV, so a reload keeps a conversion factor
                    // of 1.
                    writer.WriteLine("#XUNITS      : keV");
                    writer.WriteLine("#YUNITS      : Counts");
                    writer.WriteLine("#DATATYPE    : Y");
                    writer.WriteLine("#XPERCHAN    : {0}", EnergyPerChannelKeV);
                    writer.WriteLine("#OFFSET      : {0}", ZeroPeakEnergyOffsetKeV);
                    writer.WriteLine("#CHOFFSET    : {0}", ZeroPeakChannelOffset);
                    writer.WriteLine("#BEAMKV      : {0}", BeamKeV);
                    // Any unit other than NA is written as "PROBECUR -NA", which the loader maps
                    // back to MinusNA.
                    if (BeamCurrentUnit == CurrentUnit.NA)
                    {
                        writer.WriteLine("#PROBECUR    : {0}", BeamCurrent);
                    }
                    else
                    {
                        writer.WriteLine("#PROBECUR -NA: {0}", BeamCurrent);
                    }
                    writer.WriteLine("#ELEVANGLE   : {0}", DetectorAngle);
                    writer.WriteLine("#AZIMANGLE   : 0");
                    // Null or NaN times are omitted, and the loader then leaves them null.
                    if (LiveTime != null && !double.IsNaN(LiveTime.Value))
                    {
                        writer.WriteLine("#LIVETIME    : {0}", LiveTime.Value);
                    }
                    if (RealTime != null && !double.IsNaN(RealTime.Value))
                    {
                        writer.WriteLine("#REALTIME    : {0}", RealTime.Value);
                    }
                    // The double '#' lines still load as tags, because the loader's pattern skips
                    // any number of leading '#' characters.
                    writer.WriteLine("##RTDET      : {0}", RtDet);
                    writer.WriteLine("#EDSDET      : {0}", EdsDetectorValue);
                    writer.WriteLine("##SYSTEM     : {0}", AcquisitionSystem);
                    writer.WriteLine("##NOM_OFF    : 0"); // Apparently unused, but since exists in EMS files need to add for format
                    writer.WriteLine("##NOM_GAIN   : 20"); // Apparently unused, but since exists in EMS files need to add for format
                    // A null or NaN Bse is omitted, so a reload gives 0.
                    if (Bse != null && !double.IsNaN(Bse.Value))
                    {
                        writer.WriteLine("#BSE         : {0}", Bse.Value);
                    }
                    // MNFWHM is written only when it is positive, in keV to match XUNITS.
                    if (MnFWHMKv != null && !double.IsNaN(MnFWHMKv.Value))
                    {
                        var tempValue = MnFWHMKv.Value;
                        if (tempValue > 0)
                        {
                            writer.WriteLine("##MNFWHM     : {0}", tempValue);
                        }
                    }

                    // The loader has no branch for GRAINID or PARTICLEID, so these IDs are not
                    // restored on reload.
                    if (GrainGuid != Guid.Empty)
                    {
                        writer.WriteLine("##GRAINID    : {0}", GrainGuid.AsHexSqlReady());
                    }

                    if (ParticleGuid != Guid.Empty)
                    {
                        writer.WriteLine("##PARTICLEID : {0}", ParticleGuid.AsHexSqlReady());
                    }

                    writer.WriteLine("#TACTLYR     : {0}", 0.045);
                    writer.WriteLine("#TDEADLYR    : {0}", 0.000008);
                    writer.WriteLine("##FANO       : {0}", 0.106);
                    writer.WriteLine("#SPECTRUM    :          ");

                    // Rows start every 8 channels. For example, 20 channels give rows at 0, 8 and
                    // 16, and the last row holds 4 values.
                    for (var i = 0; i < ChannelCounts.Count; i += 8)
                    {
                        for (var j = 0; j < 8 && (i + j) < ChannelCounts.Count; j++)
                        {
                            var val = ChannelCounts[i + j];
                            writer.Write(val);
                            // A separator follows every value except the eighth in a row, so a
                            // short final row ends in ", ", which the loader skips as an empty
                            // token.
                            if (j < 7)
                            {
                                writer.Write(", ");
                            }
                        }
                        writer.WriteLine();
                    }
                    // NPOINTS is always written, so this tag ends data mode when the file is read
                    // back.
                    writer.WriteLine("#ENDOFDATA   :");
                    return writer.ToString();
                }
            }
        }


    }
}
