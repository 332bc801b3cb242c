/*
 * Holds a detector spectrum's channel counts and calibration, and lets spectra with the same
 * calibration be summed into it. Add checks that the calibrations match, adds the counts
 * element-wise in place, then rebuilds the lazy classification view so it is next computed from
 * the new counts. The conversion constructors pass a missing resolution or zero peak energy
 * through as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.MathHelpers;


namespace Rendario.Applications.SelveLix.BasicTypes
{
    public partial class Spectrum : ISpectrum, ISpectrumForClassification<long>
    {
        public const double MinimumAllowedMnFwhmHv = 0.1;
        
        #region Properties

        private Lazy<SpectrumForClassification> _spectrumForClassification;
        public IReadOnlyList<long> ChannelCounts { get; private set;  }
        public int NumChannels => ChannelCounts.Count;
        public long TotalCounts { get; private set; }
        public int ZeroPeakChannelOffset { get; private set; }
        public double? ZeroPeakEnergyOffsetKeV { get; private set; }
        public double BeamKeV { get; set; }
        public double EnergyPerChannelKeV { get; private set; }
        public double? LiveTime { get; private set; }
        public double? RealTime { get; private set; }

        /// <summary>
        /// A null MnFWHMKv or ZeroPeakEnergyOffsetKeV becomes 0 through GetValueOrDefault.
        /// </summary>
        public Spectrum(ISpectrum source) : this(source.ChannelCounts, source.BeamKeV, source.EnergyPerChannelKeV, source.MnFWHMKv.GetValueOrDefault(), source.ZeroPeakChannelOffset, source.LiveTime, source.RealTime, source.ZeroPeakEnergyOffsetKeV.GetValueOrDefault() )
        {
        }

        /// <summary>
        /// The zero peak offset and its energy are passed as 0 for this source.
        /// </summary>
        public Spectrum(ISpectrumForClassification<long> source) : this(source.Points, source.BeamKeV, source.EnergyPerChannelKeV, source.MnFWHMKv.GetValueOrDefault(), 0, source.LiveTime, source.RealTime, 0)
        {
        }
        
        /// <summary>
        /// Fractional counts are rounded with Math.Round's default to-even rule, so 2.5 becomes 2
        /// and 3.5 becomes 4.
        /// </summary>
        public Spectrum(ISpectrumForClassification<double> source) : this(source.Points.Select(d => (long)Math.Round(d)).ToArray(), source.BeamKeV, source.EnergyPerChannelKeV, source.MnFWHMKv.GetValueOrDefault(), 0, source.LiveTime, source.RealTime, 0)
        {
        }

        
        private const double AllowableBeamEnergyDifference = .001;
        private const double AllowableEnergyPerChannelDifference = 0.000001;
        public void Add(ISpectrum other, double edsDwellTimeMs = 0)
        {
            // A null or empty other spectrum is a no-op, and the times stay unchanged too.
            if (other == null || other.ChannelCounts == null || other.ChannelCounts.Count == 0)
                return;

            // Channel count and zero peak offset must match exactly, while the energies only need
            // to match within tolerance. Any mismatch throws before any state changes.
            if (ChannelCounts.Count != other.ChannelCounts.Count ||
                !BeamKeV.AlmostEquals(other.BeamKeV, AllowableBeamEnergyDifference) ||
                ZeroPeakChannelOffset != other.ZeroPeakChannelOffset ||
                !EnergyPerChannelKeV.AlmostEquals(other.EnergyPerChannelKeV, AllowableEnergyPerChannelDifference))
                throw new System.NotSupportedException("Only spectra with the same properties may be added together");

            // Both count lists must be long[] at runtime or the cast throws. The sum is written
            // into this spectrum's own array.
            AddSpectrum((long[])ChannelCounts, (long[])other.ChannelCounts);
            // TotalCounts is summed from the stored totals, not recounted from the channels.
            TotalCounts += other.TotalCounts;
            
            // The lazy wrapper is recreated so the classification spectrum reflects the new counts.
            _spectrumForClassification = null;
            // The field must be cleared first, because the initializer only creates a Lazy when
            // the field is null.
            InitializeSpectrumForClassification();
            
            // A null LiveTime stays null. Otherwise, 2.0 s plus a 500 ms dwell from a spectrum
            // with no live time gives 2.5 s.
            if (LiveTime != null)
            {
                if (other.LiveTime != null)
                    LiveTime += other.LiveTime;
                else
                    LiveTime += edsDwellTimeMs / 1000.0;
            }

            // RealTime follows the same rule, independently of LiveTime.
            if (RealTime == null) return;

            if (other.RealTime != null)
                RealTime += other.RealTime;
            else
                RealTime += edsDwellTimeMs / 1000.0;
        }


        static void AddSpectrum(long[] accumulator, long[] spectrumToAdd)
        {
            accumulator.ElementWiseAdd(spectrumToAdd);
        }

        public ISpectrumForClassification<long> SpectrumForClassification => _spectrumForClassification.Value;
        
        private void InitializeSpectrumForClassification()
        {
            // Lazily initialize because we don't want several copies of the points array when we're reading
            // 8000 spectrum images from measurements and only trying to do two kv widths
            if (_spectrumForClassification == null)
            {
                // The Lazy captures this spectrum, so it reads the counts as they are when Value
                // is first read.
                _spectrumForClassification = new Lazy<SpectrumForClassification>(() => new SpectrumForClassification(this));
            }
        }

        /// <summary>
        /// Points come from the classification view, which may be down-sampled, not straight from
        /// ChannelCounts.
        /// </summary>
        long[] ISpectrumForClassification<long>.Points => _spectrumForClassification.Value.Points;
        public double? MnFWHMKv { get; private set; }
        /// <summary>
        /// A classification view that was already built keeps the MnFWHMKv it copied when it was
        /// created.
        /// </summary>
        public void OverwriteMnResolution(double value)
        {
            MnFWHMKv = value;
        }

        #endregion
    }
}
