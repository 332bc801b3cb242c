	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.IO;
	using System.Text;
	using Welteren.Utils.Common.Databases;

	namespace Rendario.Applications.SelveLix.BasicTypes.Models
	{
		/// <summary>
		/// Summed spectrum of one compositional range in a tile set, stored as UTF-8 text bytes.
		/// </summary>
		[Table("SumSpectrumMetadata")]
		public class SumSpectrumMetadata
		{
			public SumSpectrumMetadata(
				Guid tileSetId,
				CompositionalRange compositionalRange,
				string spectrumData,
				long totalCounts,
				double density)
			{
				Id = DatabaseGuidFactory.NextSequentialGuid();
				CompositionalRangeId = compositionalRange.Id;
				TileSet_Id = tileSetId;
				// A null spectrumData throws here; an empty string yields an empty array.
				Spectrum = Encoding.UTF8.GetBytes(spectrumData);
				TotalCounts = totalCounts;
				Density = density;
			}

			public SumSpectrumMetadata()
			{
			}

			/// <summary>
			/// Gets or sets the unique ID of a SumSpectrum.
			/// </summary>
			[Key]
			public virtual Guid Id { get; protected set; }

			/// <summary>
			/// Gets or sets the Compositional Range to which the SumSpectrum belongs.
			/// </summary>
			public virtual Guid CompositionalRangeId { get; protected set; }

			/// <summary>
			/// Gets or sets the TileSet to which the SumSpectrum belongs.
			/// </summary>
			public virtual Guid TileSet_Id { get; protected set; }

			/// <summary>
			/// Gets or sets the UTF-8 encoded data of the summed-up spectrum.
			/// </summary>
			public virtual byte[] Spectrum { get; protected set; }

			/// <summary>
			/// Gets or sets the number of counts of the summed-up spectrum.
			/// </summary>
			public virtual long TotalCounts { get; protected set; }

			/// <summary>
			/// Gets or sets the estimated density of the summed-up spectrum.
			/// </summary>
			public virtual double Density { get; protected set; }

			/// <summary>
			/// Density is the only value open to change after construction.
			/// </summary>
			public void UpdateSumSpectrumDensity(double d)
			{
				Density = d;
			}

			public string GetSpectrumAsString()
			{
				// Null means no data was stored, and is kept apart from an empty spectrum.
				if (Spectrum == null)
				{
					return null;
				}

				if (Spectrum.Length == 0)
				{
					return string.Empty;
				}

				return Encoding.UTF8.GetString(Spectrum);
			}

			[NotMapped]
			public EmsSpectrum AsEmsSpectrum
			{
				get
				{
					var emsString = GetSpectrumAsString();
					// Both null and empty data yield no spectrum rather than a parse of nothing.
					if (string.IsNullOrEmpty(emsString))
					{
						return null;
					}
					using (var stringReader = new StringReader(emsString))
					{
						// Parsing is done again on every read of this property.
						return EmsSpectrum.LoadFromEMSStream(stringReader, false);
					}
				}
			}
		}
	}
