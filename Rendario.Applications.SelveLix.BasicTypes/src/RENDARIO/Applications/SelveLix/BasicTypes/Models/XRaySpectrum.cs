/*
 * The persisted base for X-ray spectra. Channel counts are stored as gzip-compressed bytes and
 * decompressed on demand into a cached long array, with the total count cached alongside.
 * Constructors set the calibration first and derive the zero-peak energy offset. They then assign
 * either raw counts, which are compressed at once, or compressed bytes, which are decompressed on
 * first read. Setters skip unchanged values and raise notifications for the properties derived
 * from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JetBrains.Annotations;
using System.Linq;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	public abstract class XRaySpectrum : DataModelValidationBase, ISpectrum
	{
		#region Fields

		private SystemConfiguration _systemConfig;
		private double _energyPerChannelKeV;
		private int _zeroPeakChannelOffset;
		private double? _zeroPeakEnergyOffsetKeV;
		private double? _mnFwhmKv;
		private double? _realTime;
		private double? _liveTime;

		#region Channel Counting Fields

		/// <summary>
		/// long.MinValue marks the total as not yet computed. TotalCounts fills it on first read,
		/// and the ChannelCounts getter and setter overwrite it whenever the cache is rebuilt.
		/// </summary>
		[NotMapped] private long _totalCounts = long.MinValue;
		private readonly object _channelCountsCacheLock = new object();
		private long[] _channelCountsCache;
		/// <summary>
		/// Holds the compressed array the cache was built from. The getter compares it by reference
		/// with ChannelDataBytes to decide whether to decompress again.
		/// </summary>
		private byte[] _channelCountsCacheDataBytes;
		private byte[] _channelDataBytes;

		#endregion

		#endregion

		#region CTor(s)

		/// <param name="energyPerChannelKeV">The number of KeV associated with each channel</param>
		/// <param name="zeroPeakChannelOffset">The channel index of the spectrum's zero peak</param>
		private XRaySpectrum([NotNull]SystemConfiguration systemConfig, double energyPerChannelKeV, int zeroPeakChannelOffset)
		{
			SystemConfig = systemConfig;
			EnergyPerChannelKeV = energyPerChannelKeV;
			ZeroPeakChannelOffset = zeroPeakChannelOffset;
			// The offset is the energy of channel 0. With 0.01 keV per channel and the zero peak
			// at channel 20, it is -0.2 keV.
			this.ZeroPeakEnergyOffsetKeV = -EnergyPerChannelKeV * ZeroPeakChannelOffset;
		}

		protected XRaySpectrum(
			[NotNull]SystemConfiguration systemConfig,
			double energyPerChannelKeV, int zeroPeakChannelOffset,
			IReadOnlyList<long> channelCounts)
			: this(systemConfig, energyPerChannelKeV, zeroPeakChannelOffset)
		{
			this.ChannelCounts = channelCounts;
		}

		protected XRaySpectrum
		(
			[NotNull]SystemConfiguration systemConfig,
			double energyPerChannelKeV, int zeroPeakChannelOffset,
			byte[] channelCountsCompressedBytes
		)
			: this(systemConfig, energyPerChannelKeV, zeroPeakChannelOffset)
		{
			this.ChannelDataBytes = channelCountsCompressedBytes;
		}

		protected XRaySpectrum()//EF
		{
			// A placeholder configuration with empty names and NaN voltage keeps SystemConfig
			// non-null, so BeamKeV can be read before a value is assigned.
			SystemConfig = new SystemConfiguration(String.Empty, String.Empty, Double.NaN);
		}

		#endregion

		#region Properties

		[Required]
		public virtual SystemConfiguration SystemConfig
		{
			get { return _systemConfig; }
			set
			{
				if (Equals(_systemConfig, value))
				{
					return;
				}

				_systemConfig = value;
				RaisePropertyChanged(nameof(BeamKeV));
				RaisePropertyChanged(nameof(SystemConfig));
			}
		}

		[NotMapped]
		public double BeamKeV => SystemConfig.BeamVoltageKeV;
		[NotMapped]
		public double MaximumEnergyBinKeV => (ChannelCounts.Count - ZeroPeakChannelOffset) * EnergyPerChannelKeV;

		[Required]
		public virtual double EnergyPerChannelKeV
		{
			get { return _energyPerChannelKeV; }
			protected set
			{
				if (_energyPerChannelKeV == value)
				{
					return;
				}

				_energyPerChannelKeV = value;
				RaisePropertyChanged(nameof(MaximumEnergyBinKeV));
				RaisePropertyChanged(nameof(EnergyPerChannelKeV));
			}
		}

		/// <summary>
		/// Gets the channel offset of the spectrum's zero peak
		/// </summary>
		/// <remarks>This was originally called "EnergyCalibOffset"</remarks>
		public virtual int ZeroPeakChannelOffset
		{
			get { return _zeroPeakChannelOffset; }
			protected set
			{
				if (_zeroPeakChannelOffset == value)
				{
					return;
				}

				_zeroPeakChannelOffset = value;
				RaisePropertyChanged(nameof(MaximumEnergyBinKeV));
				RaisePropertyChanged(nameof(ZeroPeakChannelOffset));
			}
		}

		[Required]
		public virtual double? ZeroPeakEnergyOffsetKeV
		{
			get { return _zeroPeakEnergyOffsetKeV; }
			set { _zeroPeakEnergyOffsetKeV = value; }
		}


		#region Channel Counting Members

		[NotMapped]
		public long TotalCounts
		{
			get
			{
				if (_totalCounts == long.MinValue)
				{
					var channelCountsArray = (long[])ChannelCounts;
					_totalCounts = channelCountsArray.FastSum();
				}
				return _totalCounts;
			}
		}

		[NotMapped]
		public int NumChannels => ChannelCounts?.Count ?? 0;

		[NotMapped]
		public IReadOnlyList<long> ChannelCounts
		{
			get
			{
				var compressedChannelCountsBytes = this.ChannelDataBytes;	//race condition if two threads load ChannelDataBytes at once
				if (compressedChannelCountsBytes == null)
				{
					return null;
				}

				lock (this._channelCountsCacheLock)
				{
					//check for any member assignment race conditions
					if (compressedChannelCountsBytes != this._channelCountsCacheDataBytes)
					{
						this._channelCountsCacheDataBytes = compressedChannelCountsBytes;
						// The data is tried first as an int array and widened to long, and is read
						// as a long array only if that fails.
						var cachedIntArray = TryDecompressAs<int>(this._channelCountsCacheDataBytes);
						if (cachedIntArray != null)
						{
							this._channelCountsCache = cachedIntArray.ToLongArray();
						}
						else
						{
							this._channelCountsCache = TryDecompressAs<long>(this._channelCountsCacheDataBytes);
						}

						this._totalCounts = this._channelCountsCache.FastSum();
					}

					return _channelCountsCache;
				}
			}
			private set
			{
				// The static Equals compares the cached array with the new list, by reference for
				// arrays, so a different list with equal contents is still stored. Null assigned
				// over null, when there are no bytes yet, returns early.
				if (Equals(ChannelCounts, value))
				{
					return;
				}

				// Null is stored as an empty array, so afterwards ChannelCounts returns zero
				// channels rather than null.
				value = value ?? new long[0];

				// Compression happens outside the lock. The cache and its source bytes are updated
				// together under the lock before ChannelDataBytes is assigned, so the next getter
				// call finds matching references and skips decompressing.
				byte[] newBytes = value.Zip();
				lock (this._channelCountsCacheLock)
				{
					this._channelCountsCacheDataBytes = newBytes;
					this._channelCountsCache = value.ToArrayIfNotAlready();
					this._totalCounts = this._channelCountsCache.FastSum();
				}

				this.ChannelDataBytes = newBytes;
				RaisePropertyChanged(nameof(MaximumEnergyBinKeV));
				RaisePropertyChanged(nameof(TotalCounts));
				RaisePropertyChanged(nameof(NumChannels));
				RaisePropertyChanged(nameof(ChannelCounts));
			}
		}

		public void SetXrayCountsManually(long[] channelCounts)
		{
			this.ChannelCounts = channelCounts;
		}

		public static T[] TryDecompressAs<T>(byte[] channelCountsCacheDataBytes)
		{
			T[] cachedIntArray = null;
			try
			{
				// Any exception from unzipping or conversion is swallowed and null is returned,
				// which lets callers try another element type.
				cachedIntArray = GZip.Unzip<IReadOnlyList<T>>(channelCountsCacheDataBytes).ToArrayIfNotAlready();
			}
			catch (Exception)
			{
				//Intentional no-op
			}

			return cachedIntArray;
		}

		public virtual double? MnFWHMKv
		{
			get { return _mnFwhmKv; }
			protected set { _mnFwhmKv = value; }
		}

		[Column("ChannelCounts")]
		protected virtual byte[] ChannelDataBytes
		{
			get { return _channelDataBytes; }
			set { _channelDataBytes = value; }
		}

		#endregion


		public virtual double? RealTime { get => _realTime; set => _realTime = value; }

		public virtual double? LiveTime { get => _liveTime; set => _liveTime = value; }

		#endregion

		/// <summary>
		/// A new wrapper is created on each access.
		/// </summary>
		public ISpectrumForClassification<long> SpectrumForClassification => new SpectrumForClassification(this);
	}
}
