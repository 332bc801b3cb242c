/*
 * An in-memory spectrum built directly from counts, given either as a list or as gzip-compressed
 * bytes. Each public constructor first runs the private one for the scalar calibration values,
 * then fills the counts and computes the total once. Unlike XRaySpectrum it keeps no compressed
 * copy and raises no change events, so nothing changes after construction except through the
 * counts setters.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	public class MeasuredSpectrum : ISpectrum
	{
		private MeasuredSpectrum(SystemConfiguration systemConfiguration, double energyPerChannelKeV, int zeroPeakChannelOffset, double? liveTime, double? realTime, double zeroPeakEnergyOffsetKv, double mnFwhmKv)
		{
			this.ZeroPeakChannelOffset = zeroPeakChannelOffset;
			this.EnergyPerChannelKeV = energyPerChannelKeV;
			// The beam voltage is copied from the configuration at construction, so later changes
			// to that configuration are not seen here.
			this.BeamKeV = systemConfiguration.BeamVoltageKeV;
			LiveTime = liveTime;
			RealTime = realTime;
			// The zero-peak energy offset is stored as passed in, not derived from the channel
			// offset and energy per channel as XRaySpectrum does.
			ZeroPeakEnergyOffsetKeV = zeroPeakEnergyOffsetKv;
			MnFWHMKv = mnFwhmKv;
		}

		public MeasuredSpectrum(
			SystemConfiguration systemConfiguration,
			double energyPerChannelKeV, int zeroPeakChannelOffset,
			double? liveTime, double? realTime, double zeroPeakEnergyOffsetKv,
			IReadOnlyList<long> channelCounts, double mnFwhmKv)
			:this(systemConfiguration, energyPerChannelKeV, zeroPeakChannelOffset, liveTime, realTime, zeroPeakEnergyOffsetKv, mnFwhmKv)
		{
			SetChannelCounts(channelCounts);
		}

		private void SetChannelCounts(IReadOnlyList<long> channelCounts)
		{
			_channelCounts = channelCounts.ToArrayIfNotAlready();
			TotalCounts = _channelCounts.FastSum();
		}

		public MeasuredSpectrum(
			SystemConfiguration systemConfiguration,
			double energyPerChannelKeV, int zeroPeakChannelOffset,
			double? liveTime, double? realTime, double zeroPeakEnergyOffsetKv,
			byte[] channelCountsCompressedBytes, double mnFwhmKv)
			:this(systemConfiguration, energyPerChannelKeV, zeroPeakChannelOffset, liveTime, realTime, zeroPeakEnergyOffsetKv, mnFwhmKv)
		{
			SetChannelCounts(channelCountsCompressedBytes);
		}

		private void SetChannelCounts(byte[] channelCountsCompressedBytes)
		{
			// Unlike XRaySpectrum.TryDecompressAs, there is no int fallback and no catch here: the
			// bytes are read only as a list of longs.
			_channelCounts = GZip.Unzip<IReadOnlyList<long>>(channelCountsCompressedBytes).ToArrayIfNotAlready();
			TotalCounts = _channelCounts.FastSum();
		}

		private long[] _channelCounts;
		public IReadOnlyList<long> ChannelCounts => _channelCounts;
		
		public int NumChannels => _channelCounts?.Length ?? 0;
		public long TotalCounts { get; private set; }
		public int ZeroPeakChannelOffset { get; }
		public double? ZeroPeakEnergyOffsetKeV { get; }
		public double BeamKeV { get; }
		public double EnergyPerChannelKeV { get; }
		public double? LiveTime { get; }
		public double? RealTime { get; }
		/// <summary>
		/// A new wrapper is created on each access.
		/// </summary>
		public ISpectrumForClassification<long> SpectrumForClassification => new SpectrumForClassification(this);
		public double? MnFWHMKv { get; }
	}
}
