/*
 * A reference spectrum for a mineral, linked through MineralId and its navigation property, with a
 * list of custom spectrum properties whose validation results are merged into the spectrum's own.
 * Its type (measured, synthetic or atomic element) is kept only in memory. Empty builds a flat
 * synthetic placeholder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[Table("MineralReferenceSpectra")]
	public class MineralReferenceSpectrum : XRaySpectrum
	{
		#region Fields
		
		/// <summary>
		/// SpectrumType is not mapped, so an instance created through the parameterless constructor
		/// reports Measured.
		/// </summary>
		private Type _spectrumType = Type.Measured;
		private Mineral _mineral;
		private Guid _mineralId;
		private List<MeltetraSpectrumProperty> _customProperties;

		#endregion

		#region CTor(s)

		public MineralReferenceSpectrum(SystemConfiguration systemConfig, double energyPerChannelKeV, int zeroPeakChannelOffset, IReadOnlyList<long> channelCounts, double? mnFwhmKv, Type spectrumType = Type.Measured)
			: base(systemConfig, energyPerChannelKeV, zeroPeakChannelOffset, channelCounts)
		{
			MnFWHMKv = mnFwhmKv;
			this.SpectrumType = spectrumType;
			_customProperties = new List<MeltetraSpectrumProperty>();
		}

		public override string ToString()
		{
			var mineralIsSet = this.Mineral != null;
			return $"MineralSpectra: {(mineralIsSet ? this.Mineral.Name : string.Empty)} - {this.ChannelCounts.Count}";
		}

		/// <summary>
		/// This constructor leaves _customProperties null, which is why the validation members
		/// below check CustomProperties for null.
		/// </summary>
		[Obsolete]
		public MineralReferenceSpectrum()
		{
		}

		#endregion

		#region Properties

		[NotMapped]
		public Type SpectrumType
		{
			get { return _spectrumType; }
			private set
			{
				if (_spectrumType == value)
				{
					return;
				}

				_spectrumType = value;
				RaisePropertyChanged(nameof(SpectrumType));
			}
		}

		[ForeignKey("MineralId")]
		public virtual Mineral Mineral
		{
			get { return _mineral; }
			set
			{
				if (Equals(_mineral, value))
				{
					return;
				}

				_mineral = value;
				RaisePropertyChanged(nameof(Mineral));
			}
		}

		[Column("Mineral_Id")]
		public virtual Guid MineralId
		{
			get { return _mineralId; }
			set
			{
				if (_mineralId == value)
				{
					return;
				}

				_mineralId = value;
				RaisePropertyChanged(nameof(MineralId));
			}
		}

		public virtual List<MeltetraSpectrumProperty> CustomProperties => _customProperties;

		/// <summary>
		/// Base messages come first, followed by each custom property's messages in list order.
		/// </summary>
		public override IEnumerable<ValidationMessage> GetErrorsAndWarnings()
		{
			if (CustomProperties == null)
			{
				return base.GetErrorsAndWarnings();
			}

			return base.GetErrorsAndWarnings().Concat(CustomProperties.SelectMany(x => x.GetErrorsAndWarnings()));
		}

		public override bool HasErrors
		{
			get
			{
				if (base.HasErrors)
				{
					return true;
				}

				if (CustomProperties != null)
				{
					// When the base has no errors, the result is true only if at least one custom
					// property has errors.
					return CustomProperties.Any(x => x.HasErrors);
				}

				return false;
			}
		}

		public override void ValidateParent()
		{
			if (Mineral != null)
			{
				Mineral.Validate();
			}
		}

		#endregion

		public enum Type
		{
			Measured,
			Synthetic,
			AtomicElement
		}

		/// <summary>
		/// The placeholder has 1024 channels of 1 count each at 0.02 keV per channel with no zero
		/// offset, so MaximumEnergyBinKeV is 1024 × 0.02 = 20.48 keV and TotalCounts is 1024.
		/// </summary>
		public static MineralReferenceSpectrum Empty(ISemConfiguration config)
			=> new MineralReferenceSpectrum(new SystemConfiguration(config), 0.02, 0, Enumerable.Repeat(1L, 1024).ToList().AsReadOnly(), null, Type.Synthetic);
	}
}
