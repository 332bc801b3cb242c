using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;
using Welteren.Utils.Common.System;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models {
    
    
    public abstract class MeltetraProperty : DataModelValidationBase {
        
        /// <summary>Underlying propertyDescriptor backing field</summary>
        private PropertyDescriptor _propertyDescriptorField;
        
        /// <summary>Underlying PropertyDescriptorId backing field</summary>
        private System.Guid _propertyDescriptorIdField;
        
        /// <summary>Underlying ValueDouble backing field</summary>
        private Nullable<double> _valueDoubleField;
        
        /// <summary>Underlying ValueText backing field</summary>
        private string _valueTextField;
        
        /// <summary>Underlying ValueBoolean backing field</summary>
        private Nullable<bool> _valueBooleanField;
        
        /// <summary>
        /// Indicate whether the CustomValidation method has been initialized.
        /// </summary>
        [NotMapped()]
        private bool isCustomValidationInitialized;
        
        /// <summary>
        /// User-defined custom validation for the Value property, if necessary.
        /// </summary>
        [NotMapped()]
        private Func<object, string> customValueValidation;
        
        /// <summary>In JavaScript this needs to be expressed as CEE0AB31-C96E-496B-B069-CC9D60613E6E.ToLower()</summary>
        private static readonly PropertyDescriptorId deadTimeGuid = new PropertyDescriptorId(new System.Guid("CEE0AB31-C96E-496B-B069-CC9D60613E6E"));
        
        /// <summary>In JavaScript this needs to be expressed as 26CABF04-78CE-4771-AE9D-B1CB1F7C78CD.ToLower()</summary>
        private static readonly PropertyDescriptorId MnFWHMGuid = new PropertyDescriptorId(new System.Guid("26CABF04-78CE-4771-AE9D-B1CB1F7C78CD"));
        
        /// <summary>In JavaScript this needs to be expressed as F0C1A337-ECD7-4F1C-A540-B3EF7DA6F770.ToLower()</summary>
        private static readonly PropertyDescriptorId TotalCountsGuid = new PropertyDescriptorId(new System.Guid("F0C1A337-ECD7-4F1C-A540-B3EF7DA6F770"));
        
        /// <summary>
        /// Holds validation methods for properties when in effect.
        /// The key is the property descriptor id; the value is the method to call.
        ///
        /// Be sure to register any new properties that have custom value validation in this dictionary. 
        /// </summary>
        private static readonly Dictionary<PropertyDescriptorId, Func<object, string>> propertyValidationMethods = new Dictionary<PropertyDescriptorId, Func<object, string>>();
        
        public MeltetraProperty() {
        }
        
        public MeltetraProperty(PropertyDescriptor propertyDescriptor) {
            if ((propertyDescriptor != null)) {
                this.PropertyDescriptor = propertyDescriptor;
            }
            else {
                throw new ArgumentNullException("property descriptor cannot be null");
            }
        }
        
        /// <summary>
        /// Gets or sets the description of the property, determines the Name of the property.
        /// </summary>
        [ForeignKey("PropertyDescriptorId")]
        public virtual PropertyDescriptor PropertyDescriptor {
            get {
                return this._propertyDescriptorField;
            }
            set {
                MeltetraProperty @this = this;
                // A change of descriptor also raises Value, because Value is read by way of the
                // descriptor's DataType.
                if ((object.Equals(this._propertyDescriptorField, value) == false)) {
                    this._propertyDescriptorField = value;
                    @this.RaisePropertyChanged("Value");
                    @this.RaisePropertyChanged("PropertyDescriptor");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the id of the property description of this property.
        /// </summary>
        [Column("PropertyDescriptor_Id")]
        public virtual System.Guid PropertyDescriptorId {
            get {
                return this._propertyDescriptorIdField;
            }
            protected set {
                MeltetraProperty @this = this;
                if ((this._propertyDescriptorIdField != value)) {
                    this._propertyDescriptorIdField = value;
                    @this.RaisePropertyChanged("PropertyDescriptorId");
                }
            }
        }
        
        /// <summary>
        /// Gets the value (or sets it) depending on the type of property. Attempting to set the wrong type will throw an exception.
        /// </summary>
        [NotMapped()]
        [CustomValidation(typeof(MeltetraProperty), "ValueValidation")]
        public object Value {
            get {
                // With no descriptor the value reads as null, whichever backing field holds data.
                if ((this.PropertyDescriptor != null)) {
                    TypeEnum typeEnum = this.PropertyDescriptor.DataType;
                    if ((typeEnum == TypeEnum.String)) {
                        return this.ValueText;
                    }
                    else if ((typeEnum == TypeEnum.Bool)) {
                        return this.ValueBoolean;
                    }
                    else if ((typeEnum == TypeEnum.Numeric)) {
                        return this.ValueDouble;
                    }
                    else {
                        throw new System.NotImplementedException(("Unsupported type : " 
                                        + this.PropertyDescriptor.DataType.ToString()));
                    }
                }
                return null;
            }
            set {
                MeltetraProperty @this = this;
                // The new value is compared with the typed current value. Setting while
                // PropertyDescriptor is null throws NullReferenceException in the switch below.
                if ((object.Equals(this.Value, value) == false)) {
                    // We want to make sure that the internals are set correctly - therefore we're doing it manually.
                    using (CultureBlock.UseInvariantCulture()) {
                        switch (this.PropertyDescriptor.DataType) {
                            case TypeEnum.String:
                                // A string property accepts only a string or null; any other type
                                // throws InvalidCastException.
                                this.ValueText = ((string)(value));
                                break;
                            case TypeEnum.Bool:
                                // A null value clears a bool property to null.
                                this.ValueBoolean = ((value != null) ? new Nullable<bool>(Convert.ToBoolean(value)) : ((Nullable<bool>)(null)));
                                break;
                            case TypeEnum.Numeric:
                                this.ValueDouble = ((value != null) ? new Nullable<double>(Convert.ToDouble(value)) : ((Nullable<double>)(null)));
                                break;
                            default:
                                throw new System.NotImplementedException(("Unsupported type : " 
                                                + this.PropertyDescriptor.DataType.ToString()));
                        }
                    }
                    @this.RaisePropertyChanged("Value");
                }
            }
        }
        
        /// <summary>
        /// Gets the numeric value of the property.
        /// </summary>
        public Nullable<double> ValueDouble {
            get {
                return this._valueDoubleField;
            }
            protected set {
                MeltetraProperty @this = this;
                if ((Nullable.Equals(this.ValueDouble, value) == false)) {
                    this._valueDoubleField = value;
                    @this.RaisePropertyChanged("Value");
                    @this.RaisePropertyChanged("ValueDouble");
                }
            }
        }
        
        /// <summary>
        /// Gets the text value of the property.
        /// </summary>
        public string ValueText {
            get {
                return this._valueTextField;
            }
            protected set {
                MeltetraProperty @this = this;
                if ((string.Equals(this._valueTextField, value, System.StringComparison.Ordinal) == false)) {
                    this._valueTextField = value;
                    @this.RaisePropertyChanged("Value");
                    @this.RaisePropertyChanged("ValueText");
                }
            }
        }
        
        /// <summary>
        /// Gets the boolean value of the property.
        /// </summary>
        public Nullable<bool> ValueBoolean {
            get {
                return this._valueBooleanField;
            }
            protected set {
                MeltetraProperty @this = this;
                if ((Nullable.Equals(this.ValueBoolean, value) == false)) {
                    this._valueBooleanField = value;
                    @this.RaisePropertyChanged("Value");
                    @this.RaisePropertyChanged("ValueBoolean");
                }
            }
        }
        
        public static ValidationResult ValueValidation(object value, ValidationContext context) {
            MeltetraProperty instance = ((MeltetraProperty)(context.ObjectInstance));
            // Without a descriptor there is nothing to validate, and the custom validation cache
            // stays uninitialised.
            if ((instance.PropertyDescriptor == null)) {
                return ValidationResult.Success;
            }
            List<ValidationMessage> validationMessages = new List<ValidationMessage>();
            if ((instance.PropertyDescriptor.IsOptional == false)) {
                if ((instance.PropertyDescriptor.IsCustom == false)) {
                    if (((value == null) 
                                || ((value is string) 
                                && string.IsNullOrWhiteSpace((value as string))))) {
                        validationMessages.Add(new ValidationMessage(MessageType.Error, instance, context.MemberName, string.Format("Property {0} is invalid: A value is required", instance.PropertyDescriptor.Name)));
                    }
                    else if ((instance.PropertyDescriptor.DataType == TypeEnum.Numeric)) {
                        // The range check runs only when both bounds are present; the HasValue
                        // tests below are then always true here.
                        if ((instance.PropertyDescriptor.MinRange.HasValue 
                                    && instance.PropertyDescriptor.MaxRange.HasValue)) {
                            double parsedValue = System.Convert.ToDouble(value);
                            if (((parsedValue < instance.PropertyDescriptor.MinRange.GetValueOrDefault()) 
                                        && instance.PropertyDescriptor.MinRange.HasValue) 
                                        || ((parsedValue > instance.PropertyDescriptor.MaxRange.GetValueOrDefault()) 
                                        && instance.PropertyDescriptor.MaxRange.HasValue)) {
                                validationMessages.Add(new ValidationMessage(MessageType.Error, instance, context.MemberName, string.Format("Property {0} is invalid: The value must be between {1} and {2}", instance.PropertyDescriptor.Name, instance.PropertyDescriptor.MinRange, instance.PropertyDescriptor.MaxRange)));
                            }
                        }
                    }
                }
            }
            // The lookup is cached on the first validation. A descriptor that changes afterwards
            // keeps the old custom validator, and SetCustomValidation replaces it and marks the
            // cache as initialised.
            if ((instance.isCustomValidationInitialized == false)) {
                instance.customValueValidation = GetCustomValidation(instance.PropertyDescriptor.Id);
                instance.isCustomValidationInitialized = true;
            }
            if ((instance.customValueValidation != null)) {
                string message = instance.customValueValidation(value);
                if ((string.IsNullOrEmpty(message) == false)) {
                    validationMessages.Add(new ValidationMessage(MessageType.Error, instance, context.MemberName, message));
                }
            }
            // For custom settings a missing value is only a warning, but a value out of range is
            // an error; either bound may be missing on its own here.
            if (((instance.PropertyDescriptor.ParentType == ParentTypeEnum.Settings) 
                        && (instance.PropertyDescriptor.IsCustom == true))) {
                if ((value == null)) {
                    validationMessages.Add(new ValidationMessage(MessageType.Warning, instance, context.MemberName, string.Format("Property {0} must be entered. The default value is {1}", instance.PropertyDescriptor.Name, instance.PropertyDescriptor.DefaultValue)));
                }
                else if ((instance.PropertyDescriptor.DataType == TypeEnum.Numeric)) {
                    double parsedValue = System.Convert.ToDouble(value);
                    if (((parsedValue < instance.PropertyDescriptor.MinRange.GetValueOrDefault()) 
                                && instance.PropertyDescriptor.MinRange.HasValue) 
                                || ((parsedValue > instance.PropertyDescriptor.MaxRange.GetValueOrDefault()) 
                                && instance.PropertyDescriptor.MaxRange.HasValue)) {
                        validationMessages.Add(new ValidationMessage(MessageType.Error, instance, context.MemberName, string.Format("Property {0} is invalid: The value must be between {1} and {2}. The default value is {3}.", instance.PropertyDescriptor.Name, instance.PropertyDescriptor.MinRange, instance.PropertyDescriptor.MaxRange, instance.PropertyDescriptor.DefaultValue)));
                    }
                }
            }
            if (validationMessages.Any()) {
                return new AggregateValidationResult(validationMessages);
            }
            return ValidationResult.Success;
        }
        
        /// <summary>
        /// Registers validation methods for any properties we need.
        /// </summary>
        static MeltetraProperty() {
            // Registration runs once per AppDomain, and Add throws if two of these ids are ever
            // equal.
            propertyValidationMethods.Add(deadTimeGuid, DeadTimeValidation);
            propertyValidationMethods.Add(MnFWHMGuid, MnFWHMValidation);
            propertyValidationMethods.Add(TotalCountsGuid, TotalCountsValidation);
        }
        
        /// <summary>
        /// Return a custom validation for this property, if in effect.
        /// </summary>
        private static Func<object, string> GetCustomValidation(PropertyDescriptorId id) {
            Func<object, string> result = default(Func<object, string>);
            propertyValidationMethods.TryGetValue(id, out result);
            return result;
        }
        
        /// <summary>
        /// This method is attached to the "total counts" property descriptor id of MELTETRA.  It validates those
        /// values typed into the UI.
        /// </summary>
        /// <param name="value">The value to validate</param>
        /// <returns>A validation message, or null if valid</returns>
        public static string TotalCountsValidation(object value) {
            // Only boxed doubles pass; an int or a numeric string gets the must-be-numeric
            // message. Exactly 100000 passes the check.
            if ((value is double)) {
                if (((double)(value) < 100000)) {
                    return string.Format("Please collect more X-rays for the reference spectra - the number of X-ray counts was {0} but needs to exceed 100,000. RENDARIO recommends 1,000,000 counts.", value);
                }
                return null;
            }
            return "The TotalCounts value must be numeric.";
        }
        
        /// <summary>
        /// This method is attached to the "Mn FWHM" property descriptor id of MELTETRA.  It validates those
        /// values typed into the UI.
        /// </summary>
        /// <param name="value">The value to validate</param>
        /// <returns>A validation message, or null if valid</returns>
        public static string MnFWHMValidation(object value) {
            if ((value is double)) {
                // The value is in keV, so 0.14 matches the 140 eV in the message; 0.14 itself
                // passes.
                if (((double)(value) > 0.14)) {
                    return "The spectrum resolution limits for importing a spectrum is 140eV.\nPlease collect reference spectra using the 90kcps board and at a low beam current. RENDARIO recommends to set the dead time on gold (Au) to 40%.";
                }
                return null;
            }
            return "The Mn FWHM value must be numeric.";
        }
        
        /// <summary>
        /// This method is attached to the "deadTime" property descriptor id of MELTETRA.  It validates those
        /// values typed into the UI.
        /// </summary>
        /// <param name="value">The value to validate</param>
        /// <returns>A validation message, or null if valid</returns>
        public static string DeadTimeValidation(object value) {
            if ((value is double)) {
                // The limit is exclusive for passing: 40 fails and 39.9 passes.
                if (((double)(value) >= 40)) {
                    return "Please collect the mineral standard at a low beam current so that the dead time is below 40%.";
                }
                return null;
            }
            return "The Dead time value must be numeric.";
        }
        
        public void SetCustomValidation(Func<object, string> validation) {
            customValueValidation = validation;
            isCustomValidationInitialized = true;
        }
    }
}
