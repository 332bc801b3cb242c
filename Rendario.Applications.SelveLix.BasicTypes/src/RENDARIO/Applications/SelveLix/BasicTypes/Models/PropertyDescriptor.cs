using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.RegularExpressions;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	/// An instance that describes a specific Type or Pattern even if it is custom type or not develop yet. It can exist as standalone or with parent object
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Name = {Name}")]
	[Table(nameof(PropertyDescriptor))]
	public class PropertyDescriptor : DataModelValidationBase, PropertyDescriptorId.IIdSource
	{
		#region Properties
		/// <summary>
		/// Builds a new id object on every read, so compare ids with Equals rather than by
		/// reference.
		/// </summary>
		public PropertyDescriptorId Id
		{
			get { return new PropertyDescriptorId(this); }
		}

		private string _Name;
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		[Required(ErrorMessage = "Name is required")]
		[System.ComponentModel.DataAnnotations.CustomValidation(typeof(PropertyDescriptor), nameof(NameValidation))]
		public string Name
		{
			get { return _Name; }
			set
			{
				// Ordinal comparison means a change in letter case alone still counts as a change
				// and raises the notification.
				if (string.Equals(_Name, value, StringComparison.Ordinal)) {
					return;
				}
				_Name = value;
				RaisePropertyChanged();
			}
		}

		private string _Unit;
		/// <summary>
		/// Gets or sets the unit if this type is a physical value.
		/// </summary>
		/// <value>
		/// The unit.
		/// </value>
		public string Unit
		{
			get { return _Unit; }
			set
			{
				if (string.Equals(_Unit, value, StringComparison.Ordinal)) {
					return;
				}
				_Unit = value;
				RaisePropertyChanged();
			}
		}

		private TypeEnum _DataType;
		/// <summary>
		/// Gets or sets the type of the data.
		/// </summary>
		/// <value>
		/// The type of the data.
		/// </value>
		public TypeEnum DataType
		{
			get
			{
				return _DataType;
			}
			set
			{
				if (_DataType == value) {
					return;
				}
				_DataType = value;
				RaisePropertyChanged();
			}
		}

		private bool _IsCustom;
		/// <summary>
		/// Gets or sets a value indicating whether the type is custom.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is custom; otherwise, <c>false</c>.
		/// </value>
		public bool IsCustom
		{
			get
			{
				return _IsCustom;
			}
			set
			{
				if (_IsCustom == value) {
					return;
				}
				_IsCustom = value;
				RaisePropertyChanged();
			}
		}

		private ParentTypeEnum _ParentType;
		/// <summary>
		/// Gets or sets a value indicating if the property type belongs to a particular class.
		/// </summary>
		/// <value>
		/// The type of the parent.
		/// </value>
		public ParentTypeEnum ParentType
		{
			get
			{
				return _ParentType;
			}
			set
			{
				if (_ParentType == value) {
					return;
				}
				_ParentType = value;
				RaisePropertyChanged();
			}
		}

		private bool _IsOptional;
		/// <summary>
		/// Gets or sets if is optional
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is optional; otherwise, <c>false</c>.
		/// </value>
		public bool IsOptional
		{
			get
			{
				return _IsOptional;
			}
			set
			{
				if (_IsOptional == value) {
					return;
				}
				_IsOptional = value;
				RaisePropertyChanged();
			}
		}

		private bool _IsMetadata;
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="PropertyDescriptor"/> is a MetaData.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is a MetaDatatype; otherwise, <c>false</c>.
		/// </value>
		public bool IsMetadata
		{
			get
			{
				return _IsMetadata;
			}
			set
			{
				if (_IsMetadata == value) {
					return;
				}
				_IsMetadata = value;
				RaisePropertyChanged();
			}
		}

		private string _DefaultValue;
		/// <summary>
		/// Gets or sets the default value.
		/// </summary>
		/// <value>
		/// The default value.
		/// </value>
		public string DefaultValue
		{
			get { return _DefaultValue; }
			set
			{
				if (string.Equals(_DefaultValue, value, StringComparison.Ordinal)) {
					return;
				}
				_DefaultValue = value;
				RaisePropertyChanged();
			}
		}

		private double? _MinRange;
		/// <summary>
		/// Gets or sets the minimum range.
		/// </summary>
		/// <value>
		/// The minimum range.
		/// </value>
		public double? MinRange
		{
			get { return _MinRange; }
			set
			{
				// Nullable Equals treats null and null as equal and a value and null as different,
				// so only a real change is stored and reported.
				if (MinRange.Equals(value)) {
					return;
				}
				_MinRange = value;
				RaisePropertyChanged();
			}
		}

		private double? _MaxRange;
		/// <summary>
		/// Gets or sets the maximum range.
		/// </summary>
		/// <value>
		/// The maximum range.
		/// </value>
		public double? MaxRange
		{
			get { return _MaxRange; }
			set
			{
				if (MaxRange.Equals(value)) {
					return;
				}
				_MaxRange = value;
				RaisePropertyChanged();
			}
		}
		#endregion

		#region Constants
		/// <summary>
		/// The name regex validation
		/// </summary>
		public const string NameRegexValidation = @"^[^\W_]((\s|\w)*[^\W_])?$";

		/// <summary>
		/// The name error message
		/// </summary>
		public const string NameErrorMessage = @"The property name is in an incorrect format.";
		#endregion

		#region Functions
		/// <summary>
		/// Validates the name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="context">The context.</param>
		/// <returns></returns>
		public static ValidationResult NameValidation(string name, ValidationContext context)
		{
			// The pattern needs a letter or digit at the start and the end, with letters, digits,
			// underscores or whitespace between. "Quartz 2" passes; " Quartz", "Quartz_" and ""
			// fail.
			if (!Regex.IsMatch(name, NameRegexValidation, RegexOptions.IgnoreCase)) {
				// The error is tied to the member being validated so that bindings can show it
				// next to that field.
				return new ValidationResult(NameErrorMessage.Replace(@"\n", Environment.NewLine), new[] { context.MemberName });
			}

			return ValidationResult.Success;
		}
		#endregion
	}
}
