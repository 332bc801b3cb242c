/*
 * An X-ray reference spectrum tied to one chemical element by atomic number and stored in its own
 * table. Channel data, calibration and system configuration come from the XRaySpectrum base. The
 * entity-framework constructor leaves the atomic number at 0 until a value is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[Table("ElementReferenceSpectra")]
	public class ElementReferenceSpectrum : XRaySpectrum
	{
		#region Fields

		private int _atomicNumber;
		private double? _beamCurrentAmperes;

		#endregion

		#region CTor(s)

		/// <param name="zeroPeakChannelOffset">The zero offset for the data set</param>
		public ElementReferenceSpectrum(SystemConfiguration systemConfig, double energyPerChannelKeV, int zeroPeakChannelOffset, IReadOnlyList<long> channelCounts, int atomicNumber)
			:base(systemConfig, energyPerChannelKeV, zeroPeakChannelOffset, channelCounts)
		{
			AtomicNumber = atomicNumber;
		}

		protected ElementReferenceSpectrum() { }//for entity framework

		#endregion

		#region Properties

		/// <summary>
		/// Gets/sets the atomic number for this standard
		/// </summary>
		[Required]
		public virtual int AtomicNumber
		{
			get { return _atomicNumber; }
			// Setting the value already held raises no change notification, and only this class or
			// a derived one can change it.
			protected set
			{
				if (_atomicNumber == value)
				{
					return;
				}

				_atomicNumber = value;
				RaisePropertyChanged(nameof(AtomicNumber));
			}
		}

		public virtual double? BeamCurrentAmperes => _beamCurrentAmperes;

		#endregion
	}
}
