/*
 * Loads spectrum files from disk into MineralReferenceSpectrum objects and manages the spectra
 * tracked by a database context. The constructor loads the reference spectra and property
 * descriptors into the context, and the later steps depend on that. LoadSpectrumAsync chooses a
 * reader by file extension. LoadSpectrumData then checks the system configuration against the file
 * and attaches a fixed set of named custom properties.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;

namespace Rendario.Meltetra.Business
{
    public class SpectrumBusiness : AbstractBusiness
    {
        /// <summary>
        /// These are compared with the lower-cased extension of the file path: the first three
        /// select the EMS reader and the last selects the SPX reader.
        /// </summary>
        private const string SpectrumEmsExtension = ".ems";
        private const string SPectrumEmsaExtension = ".emsa";
        private const string SpectrumMsaExtension = ".msa";
        private const string SpectrumSpxExtension = ".spx";

        internal SpectrumBusiness(IMeltetraDbContext context) : base(context)
        {
            // Loading here fills each set's Local collection, which SpectraCount and the
            // descriptor lookup in LoadSpectrumData read.
            Context.MineralReferenceSpectra.Load();
            Context.PropertyDescriptorsList.Load();
        }

        public async Task<MineralReferenceSpectrum> LoadSpectrumAsync(string filePath, SystemConfiguration systemConfiguration)
        {
            // The file work runs on a thread-pool task, so exceptions for a missing file or an
            // unsupported extension surface when the returned task is awaited.
            return await Task.Run(() =>
                {
                    if (File.Exists(filePath))
                    {
                        // Lower-casing makes the match ignore case, so 'Sample.MSA' goes to the
                        // EMS reader.
                        var fileExtension = Path.GetExtension(filePath).ToLower();
                        EmsSpectrum rawSpectrumData;
                        if (fileExtension == SpectrumEmsExtension ||
                            fileExtension == SpectrumMsaExtension ||
                            fileExtension == SPectrumEmsaExtension)
                        {
                            rawSpectrumData = EmsSpectrum.LoadFromFile(filePath, true);
                        }
                        else if (fileExtension == SpectrumSpxExtension)
                        {
                            // The SPX loader's result is held in the same EmsSpectrum variable, so
                            // both formats go through the same conversion.
                            rawSpectrumData = SpxSpectrum.LoadFromFile(filePath, true);
                        }
                        else
                        {
                            throw new NotSupportedException(
                                $"The format is not supported. " +
                                $"Import only supports '{SpectrumEmsExtension}', " +
                                $"'{SpectrumMsaExtension}', " +
                                $"'{SPectrumEmsaExtension}' " +
                                $"and '{SpectrumSpxExtension}' spectrum files.");
                        }

                        return LoadSpectrumData(rawSpectrumData, systemConfiguration);
                    }
                    
                    throw new FileNotFoundException($"File not found:{filePath}");
            });
        }

        public MineralReferenceSpectrum FirstSpectrum
        {
            get
            {
                // Throws InvalidOperationException when the set holds no spectra.
                return Context.MineralReferenceSpectra.First();
            }
        }

        public int SpectraCount
        {
            get
            {
                // Counts only locally tracked entities, so a spectrum passed to Remove stops being
                // counted before any save.
                return Context.MineralReferenceSpectra.Local.Count;
            }            
        }

        public void Remove(MineralReferenceSpectrum spectrum)
        {
            // Marks the spectrum for deletion in the context; the database changes only when the
            // context is saved.
            Context.MineralReferenceSpectra.Remove(spectrum);
        }

        public void UpdateSpectrumSystemConf(MineralReferenceSpectrum spectrum, SystemConfiguration systemConfiguration)
        {
            spectrum.SystemConfig = systemConfiguration;
        }

        private MineralReferenceSpectrum LoadSpectrumData(EmsSpectrum spectrumData, SystemConfiguration systemConfiguration)
        {
            //If the user could not select a SEM model or detector, default to the files values
            if (systemConfiguration.IsIdenticalTo(SystemConfiguration.Unknown))
            {
                // An unknown configuration is replaced by one built from the file: a null first
                // argument, the RtDet value (or EdsDetectorValue when RtDet is null or empty) and
                // the file's beam voltage.
                systemConfiguration = new SystemConfiguration(null, string.IsNullOrEmpty(spectrumData.RtDet) ? spectrumData.EdsDetectorValue : spectrumData.RtDet, spectrumData.BeamKeV);
            }
            else if (!systemConfiguration.BeamVoltageAlmostEquals(spectrumData.BeamKeV))
            {
                // A known configuration must match the file's beam voltage within the tolerance of
                // BeamVoltageAlmostEquals, or loading fails.
                throw new ArgumentException("Beam voltage in the system configuration does not match the file", nameof(systemConfiguration));
            }                

            // The Mn FWHM value is passed to the constructor in the xrayDetector position and is
            // also stored below as the 'Mn FWHM' property.
            var xrayDetector = spectrumData.MnFWHMKv;
            MineralReferenceSpectrum spectrum = new MineralReferenceSpectrum(
                systemConfiguration,
                spectrumData.EnergyPerChannelKeV,
                spectrumData.ZeroPeakChannelOffset,
                spectrumData.ChannelCounts,
                xrayDetector,
                MineralReferenceSpectrum.Type.AtomicElement)
            {
                ZeroPeakEnergyOffsetKeV = spectrumData.ZeroPeakEnergyOffsetKeV
            };

            // Only spectrum-level descriptors are searched. Each SingleOrDefault below gives null
            // when no descriptor has that name and throws when more than one does.
            var lookup_props = Context.PropertyDescriptorsList.Local.Where(prop => prop.ParentType == ParentTypeEnum.Spectrum).ToList();
            spectrum.RealTime = spectrumData.RealTime;
            spectrum.LiveTime = spectrumData.LiveTime;
            var mnFwhmProp = lookup_props.SingleOrDefault(x => x.Name == "Mn FWHM");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(mnFwhmProp) { Value = spectrumData.MnFWHMKv });

            var titleProp = lookup_props.SingleOrDefault(x => x.Name == "Title");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(titleProp) { Value = spectrumData.Description });

            var detectorAngleProp = lookup_props.SingleOrDefault(x => x.Name == "Detector angle");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(detectorAngleProp) { Value = spectrumData.DetectorAngle });

            var beamCurrentProp = lookup_props.SingleOrDefault(x => x.Name == "Beam current");
            // The current is kept as read when its unit is CurrentUnit.NA; with any other unit it
            // is stored negated, so 2.5 becomes -2.5.
            var beamCurrent = spectrumData.BeamCurrentUnit == CurrentUnit.NA ? spectrumData.BeamCurrent : -1 * spectrumData.BeamCurrent;
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(beamCurrentProp) { Value = beamCurrent });

            // The total is the sum of all channel counts; for example, channels of 3, 0 and 7 give
            // 10.
            double totalCounts2 = spectrumData.ChannelCounts.Sum();
            var totalCountsProp = lookup_props.SingleOrDefault(x => x.Name == "Total counts");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(totalCountsProp) { Value = totalCounts2 });

            var ratio = spectrumData.LiveTime / spectrumData.RealTime;
            // Dead time is the percentage of real time that is not live time, rounded to one
            // decimal: live 42 and real 50 give a ratio of 0.84 and a dead time of 16.0. The
            // .Value call throws if either time is missing.
            var deadTime_Percentage = Math.Round((1 - ratio).Value * 100, 1);
            var deadTimeProp = lookup_props.SingleOrDefault(x => x.Name == "Dead time");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(deadTimeProp) { Value = deadTime_Percentage });

            var acquisitionDateProp = lookup_props.SingleOrDefault(x => x.Name == "Acquisition date");
            // The date is written as day/month/year text; a null date leaves the value null.
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(acquisitionDateProp) { Value = spectrumData.Date?.ToString("dd/MM/yyyy") });

            var certification = lookup_props.SingleOrDefault(x => x.Name == "Certification");
            // The remaining properties get fixed defaults: not certified, with an empty source,
            // remarks and unique ID.
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(certification) { Value = false });
            
            var sourceProp = lookup_props.SingleOrDefault(x => x.Name == "Source");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(sourceProp) { Value = "" });

            var remarksProp = lookup_props.SingleOrDefault(x => x.Name == "Remarks");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(remarksProp) { Value = "" });

            var uniqueIdProp = lookup_props.SingleOrDefault(x => x.Name == "Unique ID");
            spectrum.CustomProperties.Add(new MeltetraSpectrumProperty(uniqueIdProp) { Value = "" });

            return spectrum;
        }
    }
}
