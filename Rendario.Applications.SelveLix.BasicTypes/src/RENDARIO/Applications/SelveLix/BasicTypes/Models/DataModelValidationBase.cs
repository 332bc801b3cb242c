/*
 * Two abstract bases for observable models with validation. DataModelValueTypeValidationBase owns
 * a LazyValidator, which it gives itself and RaiseErrorsChanged at construction. Subscribing to
 * ErrorsChanged initializes that validator. RaisePropertyChanged validates when the validator is
 * in use, calls ValidateParent, and then raises PropertyChanged. DataModelValidationBase adds a
 * Guid key set in its constructor. That constructor runs after the base constructor has created
 * the validator, so setting Guid can already go through RaisePropertyChanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.BasicTypes.Validation;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public abstract class DataModelValidationBase : DataModelValueTypeValidationBase
    {
        private Guid _guid;

        [Key]
        [Column("Id")]
        [Obsolete]
        public Guid Guid
        {
            get => _guid;
            set
            {
                if (_guid == value)
                {
                    return;
                }

                _guid = value;

                RaisePropertyChanged(nameof(Guid));
            }
        }

        /// <summary>
        /// The base constructor has already created _validator, which RaisePropertyChanged inside
        /// the Guid setter relies on.
        /// </summary>
        protected DataModelValidationBase()
        {
            Guid = DatabaseGuidFactory.NextSequentialGuid();
        }
    }

    public abstract class DataModelValueTypeValidationBase : System.ComponentModel.INotifyPropertyChanged, INotifyValidationInfo, System.ComponentModel.INotifyDataErrorInfo
    {
        readonly LazyValidator _validator;

        protected DataModelValueTypeValidationBase()
        {
            _validator = new LazyValidator(this, RaiseErrorsChanged);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These custom accessors make the first subscriber, such as a binding, switch on the
        /// validator. Removing a handler only unsubscribes it and does not undo that
        /// initialization.
        /// </summary>
        public event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            add
            {
                _validator.InitializeValidatorIfNecessary();
                _errorsChanged += value;
            }
            remove => _errorsChanged -= value;
        }

        protected void RaiseErrorsChanged(string propertyName)
        {
            RaiseErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        protected void RaiseErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs eventArgs)
        {
            // With no subscribers the delegate is null, and nothing happens.
            _errorsChanged?.Invoke(sender, eventArgs);
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// INotifyDataErrorInfo reference. Code holding the class type uses GetErrorsAndWarnings
        /// instead.
        /// </summary>
        System.Collections.IEnumerable System.ComponentModel.INotifyDataErrorInfo.GetErrors(string propertyName)
        {
            return _validator.Result.GetErrorsString(propertyName);
        }

        EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> _errorsChanged;

        public virtual System.Collections.Generic.IEnumerable<ValidationMessage> GetErrorsAndWarnings()
        {
            return _validator.Result.GetErrorsAndWarnings();
        }

        /// <summary>
        /// Gets the errors and warnings for a given property
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>IEnumerable of ValidationMessage.</returns>
        public System.Collections.Generic.IEnumerable<ValidationMessage> GetErrorsAndWarnings(string propertyName)
        {
            return _validator.Result.GetErrorsAndWarnings(propertyName);
        }

        /// <summary>
        /// Gets the errors and warnings for a given property
        /// </summary>
        /// <typeparam name="TProperty">The type of the t property.</typeparam>
        /// <param name="property">The property.</param>
        /// <returns>IEnumerable of ValidationMessage.</returns>
        public System.Collections.Generic.IEnumerable<ValidationMessage> GetErrorsAndWarnings<TProperty>(System.Linq.Expressions.Expression<Func<TProperty>> property)
        {
            // Takes the member Name from a lambda, so () => Name looks up the errors for "Name".
            return GetErrorsAndWarnings(property.GetMemberInfo().Name);
        }

        /// <summary>
        /// Gets a value indicating whether this instance has errors.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has errors; otherwise, <c>false</c>.
        /// </value>
        public virtual bool HasErrors => _validator.Result.HasErrors;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when the argument is left out.
        /// Validation and ValidateParent run before PropertyChanged, so handlers run after both.
        /// </summary>
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            _validator.ValidateIfInUse();
            // ValidateParent runs only when the validator reports InUse. A model that nobody
            // watches for errors does no parent work on each change.
            if (_validator.InUse)
            {
                ValidateParent();
            }
            
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs validation and ValidateParent whether or not the validator is in use.
        /// </summary>
        public void Validate()
        {
            _validator.ValidateAlways();
            ValidateParent();
        }

        /// <summary>
        /// An empty hook by default. Overrides can pass validation on to an owning object, and both
        /// RaisePropertyChanged and Validate call it.
        /// </summary>
        public virtual void ValidateParent()
        {
        }
    }
}
