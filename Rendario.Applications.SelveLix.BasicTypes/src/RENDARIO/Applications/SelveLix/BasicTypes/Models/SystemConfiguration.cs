/*
 * Describes the microscope model, X-ray detector model and beam voltage as an entity-framework
 * complex type, and also serves as an ISemConfiguration by mapping the interface members onto its
 * own properties. Model names pass through DeviceNameMangler on assignment. Each setter raises
 * change notifications both for its own name and for the explicit interface member's full name, so
 * listeners on either view are updated. Equality is delegated to IsIdenticalTo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[ComplexType]
	public class SystemConfiguration : DataModelValueTypeValidationBase, ISemConfiguration
	{
		/// <summary>
		/// A shared sentinel with null names and NaN voltage. The name setters return early when
		/// the value equals the null field, so its names stay null and are never mangled.
		/// </summary>
		private static readonly SystemConfiguration UnknownObject = new SystemConfiguration(null, null, double.NaN);
		public static SystemConfiguration Unknown => UnknownObject;

		private string _semModel;
		private string _xrayDetectorModel;
		private double _beamVoltageKeV;

		[Required]
		public virtual string SEMModel
		{
			get { return _semModel; }
			protected set
			{
				// The raw incoming value is compared with the stored, already mangled name.
				// Passing the mangled name is a no-op, while a different spelling that maps to the
				// same name is still stored and still raises notifications.
				if (string.Equals(_semModel, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_semModel = DeviceNameMangler.GetSemName(value);
				RaisePropertyChanged("Rendario.Applications.SelveLix.BasicTypes.ISemConfiguration.SemType");
				RaisePropertyChanged(nameof(SEMModel));
			}
		}

		[Required]
		public virtual string XRayDetectorModel
		{
			get { return _xrayDetectorModel; }
			protected set
			{
				if (string.Equals(_xrayDetectorModel, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_xrayDetectorModel = DeviceNameMangler.GetXrayDetectorName(value);
				RaisePropertyChanged("Rendario.Applications.SelveLix.BasicTypes.ISemConfiguration.XrayDetector");
				RaisePropertyChanged(nameof(XRayDetectorModel));
			}
		}

		[Required]
		public virtual double BeamVoltageKeV
		{
			get { return _beamVoltageKeV; }
			protected set
			{
				// NaN never equals itself, so assigning NaN always stores it and raises both
				// notifications.
				if (_beamVoltageKeV == value)
				{
					return;
				}

				_beamVoltageKeV = value;
				RaisePropertyChanged("Rendario.Applications.SelveLix.BasicTypes.ISemConfiguration.BeamVoltageKV");
				RaisePropertyChanged(nameof(BeamVoltageKeV));
			}
		}

		public SystemConfiguration(string semModel, string xrayDetectorModel, double beamVoltageKeV)
		{
			SEMModel = semModel;
			XRayDetectorModel = xrayDetectorModel;
			BeamVoltageKeV = beamVoltageKeV;
		}

		public SystemConfiguration(ISemConfiguration configuration)
			: this(configuration.SemType, configuration.XrayDetector, configuration.BeamVoltageKV)
		{
		}

		protected SystemConfiguration()//for entity framework
		{
		}

		double ISemConfiguration.BeamVoltageKV => BeamVoltageKeV;
		string ISemConfiguration.XrayDetector => XRayDetectorModel;
		string ISemConfiguration.SemType => SEMModel;
		public override string ToString()
		{
			return $"SEMModel: {SEMModel}, XRayDetectorModel: {XRayDetectorModel}, BeamVoltageKeV: {BeamVoltageKeV}";
		}

		public bool Equals(SystemConfiguration other)
		{
			return this.IsIdenticalTo(other);
		}

		public override bool Equals(object obj)
		{
			// Null gives false and the same reference gives true; any other object must be a
			// SystemConfiguration to be compared.
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			var typedObj = obj as SystemConfiguration;
			return typedObj != null && Equals(typedObj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Only the detector is hashed, ignoring case as equality does; beam voltage and the
				// SEM name, compared with a tolerance and a name mapping, are left out.
				return System.StringComparer.InvariantCultureIgnoreCase.GetHashCode(XRayDetectorModel ?? "");
			}
		}
	}
}
