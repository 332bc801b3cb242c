/*
 * Reads a Bruker .spx XML spectrum into an SpxSpectrum, a thin subclass that passes every
 * constructor argument to EmsSpectrum. LoadFromFile walks a fixed path of elements: the
 * TRTSpectrum ClassInstance under the document element, then the hardware, detector and ESMA
 * headers inside TRTHeaderedClass, then the TRTSpectrumHeader calibration block, and finally the
 * Channels text. Every lookup goes through GetClassInstanceElement or GetElement, and both throw
 * when an element is absent, so a file missing an expected element fails to load rather than
 * producing defaults. Numbers go through ParseDouble's culture fallbacks and the header date and
 * time through ParseDateTime, and the gathered locals then feed one constructor call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Welteren.Utils.Common.System;
using System.Xml;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    /// <summary>
    /// An energy dispersive spectrum read from a Bruker spectrum file (.spx).
    /// </summary>
    public class SpxSpectrum : EmsSpectrum
    {
        /// <summary>
        /// Initialise a spectrum with the supplied data. All other properties are set by default.
        /// </summary>
        /// <param name="rawSpectrum">The number of counts in each channel, from 0 up to the last channel</param>
        /// <param name="zeroPeakChannelOffset">The energy of zero on the spectrum, in channels.
        /// Counts below this channel are assumed to be frame background and are typically discarded.</param>
        /// <param name="energyPerChannelKeV">The energy of each channel, in keV - for energy dispersive spectra.</param>
        /// <param name="beamVoltageKeV">The primary electron beam voltage.</param>
        public SpxSpectrum(IEnumerable<long> rawSpectrum, int zeroPeakChannelOffset, double energyPerChannelKeV,
            double beamVoltageKeV,
            double? liveTime,
            double? realTime, double? bse, string description, double? mnfwhm, double zeroPeakEnergyOffsetKv) : base(rawSpectrum, zeroPeakChannelOffset, energyPerChannelKeV, beamVoltageKeV, liveTime, realTime, bse, description, mnfwhm, zeroPeakEnergyOffsetKv)
        {
        }

        #region This region contains the methods involved in parsing a Bruker energy dispersive spectrum file (.spx)
        /// <summary>
        /// Loading either returns a complete spectrum or throws. XmlDocument.Load fails on a
        /// missing file or malformed XML, the lookups fail on a missing or duplicated element, and
        /// the parsers fail on bad numbers. CalibLin becomes the energy per channel and
        /// PrimaryEnergy becomes the beam voltage. removeZeroPeakOffset only has an effect when the
        /// file's zero peak is not at channel 0.
        /// </summary>
        public static SpxSpectrum LoadFromFile(string filePath, bool removeZeroPeakOffset)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities that the file
            // references, so the result depends on the file's own content alone.
            doc.XmlResolver = null;
            doc.Load(filePath);

            var nodes = doc.DocumentElement; //should be TRTBaseClass element

            // initialised to unknown/empty values
            int channelCount = 0;
            int count = 0;
            int zeroPeakPosition = 0;
            string description = null;
            double? liveTime = null;
            double? realTime = null;
            double primaryEnergy = 0;
            double beamCurrent = 0;
            CurrentUnit currentUnit=CurrentUnit.NA;
            double elevationAngle =0;
            double calibLin = 0;
            double _ = 0;
            double sigmaAbs, sigmaLin;
            double? bse = 0;
            double? mnfwhm = 0;
            string eds_detectorType = null;
            string rtDetCommercialName = null;
            string acquistionSystem = null;
            long[] spectrum = Array.Empty<long>();
            DateTime? spectrumAcquisitionDate = null;
            string spectrumDateString = null;
            string spectrumTimeString = null;
            double spectrumGain = 1;

            // Searches only the direct element children of the document element. Every later
            // lookup is relative to this TRTSpectrum node and its children, not to the whole
            // document.
            var root = GetClassInstanceElement(nodes.SelectNodes("*"), "TRTSpectrum");

            if (root != null)
            {
                // The description is the file name without its extension, so grain1.spx is
                // described as grain1.
                description = Path.GetFileNameWithoutExtension(filePath);

                var headerClass = GetElement(root.ChildNodes, "TRTHeaderedClass");
                if (headerClass != null)
                {
                    var spectrumHwHeader = GetClassInstanceElement(headerClass.ChildNodes, "TRTSpectrumHardwareHeader");
                    if (spectrumHwHeader != null)
                    {
                        // The header stores times in milliseconds, so a RealTime of 60000 becomes
                        // 60 s. DeadTime is also looked up and parsed, so a missing or malformed
                        // DeadTime still stops the load.
                        realTime = ParseDouble(GetElement(spectrumHwHeader.ChildNodes, "RealTime").InnerText) / 1000; // in s
                        liveTime = ParseDouble(GetElement(spectrumHwHeader.ChildNodes, "LifeTime").InnerText) / 1000; // in s
                        _ = ParseDouble(GetElement(spectrumHwHeader.ChildNodes, "DeadTime").InnerText) / 1000; // in s
                        // Parsed as an integer with NumberStyles.Any in the current culture,
                        // unlike the doubles, which go through ParseDouble's fallbacks.
                        zeroPeakPosition =
                            int.Parse(GetElement(spectrumHwHeader.ChildNodes, "ZeroPeakPosition").InnerText,
                                NumberStyles.Any);
                    }

                    var edsDetectorHeader = GetClassInstanceElement(headerClass.ChildNodes, "TRTDetectorHeader");
                    if (edsDetectorHeader != null)
                    {
                        eds_detectorType = GetElement(edsDetectorHeader.ChildNodes, "Type").InnerText;
                        eds_detectorType = Hardware.DeviceNameMangler.GetXrayDetectorName(eds_detectorType);
                    }

                    var beamHeader = GetClassInstanceElement(headerClass.ChildNodes, "TRTESMAHeader");
                    if (beamHeader != null)
                    {
                        primaryEnergy = ParseDouble(GetElement(beamHeader.ChildNodes, "PrimaryEnergy").InnerText);
                        elevationAngle = ParseDouble(GetElement(beamHeader.ChildNodes, "ElevationAngle").InnerText);
                    }
                }

                var spectrumHeader = GetClassInstanceElement(root.ChildNodes, "TRTSpectrumHeader");
                if (spectrumHeader != null)
                {
                    spectrumDateString = GetElement(spectrumHeader.ChildNodes, "Date").InnerText;
                    spectrumTimeString = GetElement(spectrumHeader.ChildNodes, "Time").InnerText;

                    // ChannelCount must be read before the Channels text because it sizes the
                    // channel array. If the text holds fewer values than ChannelCount, the
                    // trailing channels stay at 0.
                    channelCount = int.Parse(GetElement(spectrumHeader.ChildNodes, "ChannelCount").InnerText);
                    calibLin = ParseDouble(GetElement(spectrumHeader.ChildNodes, "CalibLin").InnerText);
                    sigmaAbs = ParseDouble(GetElement(spectrumHeader.ChildNodes, "SigmaAbs").InnerText);
                    sigmaLin = ParseDouble(GetElement(spectrumHeader.ChildNodes, "SigmaLin").InnerText);
                    // The two sigma terms are combined by BrukerEdsEnergyResolution.MnFWHM, which
                    // is non-null here because both terms are set.
                    BrukerEdsEnergyResolution resolution = new BrukerEdsEnergyResolution {SigmaAbs = sigmaAbs, SigmaLin = sigmaLin};
                    mnfwhm = resolution.MnFWHM;
                }

                var spectrumData = GetElement(root.ChildNodes, "Channels");
                if (spectrumData != null)
                {

                    var datastring = spectrumData.InnerText;
                    spectrum = new long[channelCount];
                    // The separator is ';' when the text contains one and ',' otherwise, so
                    // "0;12;7" and "0,12,7" both give channels 0, 12 and 7. Text containing
                    // neither character is read as a single value.
                    char delim = '\0';
                    if (datastring.Contains(";"))
                        delim = ';';
                    if (delim == '\0') delim = ',';
                    var spectrumParts = datastring.Split(delim);
                    foreach (var split in spectrumParts)
                    {
                        var data = split.Trim();
                        // Empty or whitespace-only pieces, such as the one after a trailing
                        // separator, are skipped and use no channel. Math.Round rounds half to
                        // even, so 2.5 becomes 2 and 3.5 becomes 4.
                        if (data.Length > 0)
                            spectrum[count++] = (int) Math.Round(ParseDouble(data), 0);
                    }
                }
            }

            // normalise the calibration using the microprobe gain
            if (spectrumGain != 1)
            {
                calibLin /= spectrumGain;

                mnfwhm /= spectrumGain;
            }

            // Because the zero position is reset to 0 here, the energy offset computed below is 0
            // for a spectrum processed this way.
            if (removeZeroPeakOffset && zeroPeakPosition != 0)
            {
                // now remove any negative counts below zero position
                Offset(spectrum, zeroPeakPosition);
                // remove all peak data from zero offset spectra since scaling will affect all these channels
                RemoveZeroPoint(spectrum, zeroPeakPosition);
                // we should not have any values below zero channel because of offset so remove zero offset
                zeroPeakPosition = 0;
            }

            if (!string.IsNullOrEmpty(spectrumDateString))
            {
                // When a time is present, it is appended after a space so that ParseDateTime sees
                // one date-and-time string. An unparseable string yields the current time, not
                // null.
                var dtStr = string.IsNullOrEmpty(spectrumTimeString)
                            ? spectrumDateString
                            : $"{spectrumDateString} {spectrumTimeString}";

                spectrumAcquisitionDate = ParseDateTime(dtStr);
            }

            // This is the energy of channel 0. With CalibLin at 0.01 keV per channel and the zero
            // peak at channel 100, it is -1.0 keV.
            double zeroPeakEnergyOffsetKv = -calibLin * zeroPeakPosition;

            // A negative beam energy read from the file is passed on as 0.
            if (primaryEnergy < 0)
            {
                primaryEnergy = 0;
            }

            // The base constructor does not take values such as the detector name, the detector
            // angle and the acquisition date, so they are set through the object initialiser after
            // it runs.
            var spectrumObject = new SpxSpectrum(spectrum, zeroPeakPosition, calibLin, primaryEnergy, liveTime, realTime, bse, description, mnfwhm, zeroPeakEnergyOffsetKv)
            {
                RtDet = rtDetCommercialName,
                EdsDetectorValue = eds_detectorType,
                AcquisitionSystem = acquistionSystem,
                DetectorAngle = elevationAngle,
                BeamCurrent = beamCurrent,
                BeamCurrentUnit = currentUnit,
                Date = spectrumAcquisitionDate,
            };
            return spectrumObject;                
        }

        #region XML parsing utility methods

        /// <summary>
        /// Matches elements named ClassInstance whose Type attribute equals typeName, looking only
        /// among the given nodes and not their descendants. No match throws an Exception that names
        /// the type. More than one match makes SingleOrDefault throw InvalidOperationException.
        /// </summary>
        private static XmlNode GetClassInstanceElement(XmlNodeList nodes, string typeName)
        {
            var result =
                nodes.Cast<XmlNode>().SingleOrDefault(node => node.Name == "ClassInstance"
                                                              && node.NodeType == XmlNodeType.Element
                                                              && node.Attributes != null
                                                              && node.Attributes["Type"].Value == typeName);

            if (result == null)
            {
                throw new Exception(string.Format("Unable to find '{0}' ClassInstance in this spectrum file.",
                    typeName));
            }

            return result;
        }


        /// <summary>
        /// Follows the same rules as GetClassInstanceElement but matches by element name alone:
        /// exactly one element in the list must carry the name, or an exception is thrown.
        /// </summary>
        private static XmlNode GetElement(XmlNodeList nodes, string elementName)
        {
            var result =
                nodes.Cast<XmlNode>().SingleOrDefault(node => node.Name == elementName
                                                              && node.NodeType == XmlNodeType.Element);

            if (result == null)
            {
                throw new Exception(string.Format("Unable to find '{0}' element in this spectrum file.", elementName));
            }

            return result;
        }

        // user can change culture and just get doubles that disobey this culture.
        private static double ParseDouble(string str)
        {
            // Tries the current culture first, then the invariant culture, then French, which uses
            // a comma decimal. With an English current culture, "0.25" parses on the first try,
            // while "0,25" fails twice before the French parse reads it as 0.25. A string that all
            // three reject throws the last FormatException.
            try
            {
                return double.Parse(str, NumberStyles.Float);
            }
            catch (FormatException)
            {
                try
                {
                    return double.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return double.Parse(str, NumberStyles.Float, CultureInfo.CreateSpecificCulture("fr-FR"));
                }
            }
        }

        /// <summary>
        /// Never throws. The first exact format that matches wins and is taken as local time;
        /// otherwise a general parse is tried, and if that also fails the current time is returned.
        /// </summary>
        private static DateTime ParseDateTime(string str)
        {
            using (Welteren.Utils.Common.System.CultureScope.SetInvariantCulture())
            {
                DateTime dt;

                // The formats cover day.month.year with one- or two-digit day and month and
                // 24-hour time with seconds. They also cover day-MMM-year with 24-hour time to the
                // minute, where MMM uses the invariant culture's month abbreviations.
                var dateFormats = new[]
                {
                    "d.M.yyyy H:m:s", "d.M.yyyy H:m:ss", "d.M.yyyy H:mm:s", "d.M.yyyy H:mm:ss", "d.M.yyyy HH:m:s",
                    "d.M.yyyy H:m:ss", "d.M.yyyy H:mm:s", "d.M.yyyy H:mm:ss", "d.M.yyyy HH:m:s", "d.M.yyyy HH:m:ss",
                    "d.M.yyyy HH:mm:s", "d.M.yyyy HH:mm:ss",
                    "d.MM.yyyy H:m:s", "d.MM.yyyy H:m:ss", "d.MM.yyyy H:mm:s", "d.MM.yyyy H:mm:ss", "d.MM.yyyy HH:m:s",
                    "d.MM.yyyy H:m:ss", "d.MM.yyyy H:mm:s", "d.MM.yyyy H:mm:ss", "d.MM.yyyy HH:m:s", "d.MM.yyyy HH:m:ss",
                    "d.MM.yyyy HH:mm:s", "d.MM.yyyy HH:mm:ss",
                    "dd.M.yyyy H:m:s", "dd.M.yyyy H:m:ss", "dd.M.yyyy H:mm:s", "dd.M.yyyy H:mm:ss", "dd.M.yyyy HH:m:s",
                    "dd.M.yyyy H:m:ss", "dd.M.yyyy H:mm:s", "dd.M.yyyy H:mm:ss", "dd.M.yyyy HH:m:s", "dd.M.yyyy HH:m:ss",
                    "dd.M.yyyy HH:mm:s", "dd.M.yyyy HH:mm:ss",
                    "dd.MM.yyyy H:m:s", "dd.MM.yyyy H:m:ss", "dd.MM.yyyy H:mm:s", "dd.MM.yyyy H:mm:ss",
                    "dd.MM.yyyy HH:m:s", "dd.MM.yyyy H:m:ss", "dd.MM.yyyy H:mm:s", "dd.MM.yyyy H:mm:ss",
                    "dd.MM.yyyy HH:m:s", "dd.MM.yyyy HH:m:ss", "dd.MM.yyyy HH:mm:s", "dd.MM.yyyy HH:mm:ss",
                    "d-MMM-yyyy H:m", "d-MMM-yyyy H:mm", "d-MMM-yyyy HH:m", "d-MMM-yyyy HH:mm",
                    // can't parse 12 hour time format here since this misc string doesn't contain AM/PM indication. TryParse is used afterwards since it does.
                    "dd-MMM-yyyy H:m", "dd-MMM-yyyy H:mm", "dd-MMM-yyyy HH:m", "dd-MMM-yyyy HH:mm"
                };

                foreach (var format in dateFormats)
                {
                    if (DateTime.TryParseExact(str, format, CultureInfo.InvariantCulture,
                        DateTimeStyles.AssumeLocal, out dt))
                    {
                        return dt;
                    }
                }

                // try the default which is based on the current thread's culture
                if (DateTime.TryParse(str, out dt))
                {
                    return dt;
                }

                return DateTime.Now;
            }
        }

        #endregion
        #endregion
    }
}
