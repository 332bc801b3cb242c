using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	/// This class represents a custom property for a <see cref="MineralReferenceSpectrum"/>
	/// </summary>
	[Table("SpectrumProperty")]
	public class MeltetraSpectrumProperty : MeltetraProperty, TypeSafeId<MeltetraSpectrumProperty>.IIdSource
	{
		/// <summary>
		/// Custom property attached to one mineral reference spectrum.
		/// </summary>
		private MineralReferenceSpectrum _spectrum;
		private Guid _spectrumId;

		[NotMapped]
		public TypeSafeId<MeltetraSpectrumProperty> Id => new TypeSafeId<MeltetraSpectrumProperty>(this);

		/// <summary>
		/// Parameterless constructor for materialisation.
		/// </summary>
		public MeltetraSpectrumProperty( )
		{
		}

		public MeltetraSpectrumProperty( PropertyDescriptor propertyDescriptor )
			: base( propertyDescriptor )
		{
		}

		/// <summary>
		/// The <see cref="MineralReferenceSpectrum"/> to which this property belongs to.
		/// </summary>
		[ ForeignKey( "SpectrumId" ) ]
		public virtual MineralReferenceSpectrum Spectrum
		{
			get
			{
				return _spectrum;
			}
			// Only the data layer or subclasses set the owner; the foreign key column is kept
			// separately in SpectrumId.
			protected set
			{
				if ( Equals( _spectrum, value ) )
				{
					return;
				}
				_spectrum = value;
				RaisePropertyChanged( nameof( Spectrum ) );
			}
		}

		/// <summary>
		/// This ID is needed due to the restrictions of Entity Framework Code First
		/// </summary>
		[ Column( "Spectrum_Id" ) ]
		protected virtual Guid SpectrumId
		{
			get
			{
				return _spectrumId;
			}
			set
			{
				if ( _spectrumId == value )
				{
					return;
				}
				_spectrumId = value;
				RaisePropertyChanged( nameof( SpectrumId ) );
			}
		}

		/// <summary>
		/// A change to a property triggers revalidation of its owning spectrum.
		/// </summary>
		public override void ValidateParent()
		{
			if ( Spectrum != null )
			{
				Spectrum.Validate();
			}
		}
	}
}
