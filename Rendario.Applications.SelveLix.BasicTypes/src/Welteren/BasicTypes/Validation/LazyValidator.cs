/*
 * Defers creating an ObjectValidator for one object until validation is first requested, and
 * guards creation and every run with one lock. ValidateAlways creates the validator if needed and
 * then runs it. ValidateIfInUse re-runs it only once it exists. Result and
 * InitializeValidatorIfNecessary create it, with a first validation, only when it is absent.
 */
using System;

namespace Welteren.BasicTypes.Validation
{
    public class LazyValidator
    {

        object _objectToValidate;
        Action<string> _raiseErrorsChanged;
        ObjectValidator _validator;
        object _lock = new object();

        public LazyValidator(object objectToValidate, Action<string> raiseErrorsChanged)
        {
            _objectToValidate = objectToValidate;
            _raiseErrorsChanged = raiseErrorsChanged;
        }

        public void ValidateAlways()
        {
            lock (_lock)
            {
                if (_validator == null)
                {
                    _validator = new ObjectValidator(_raiseErrorsChanged);
                    
                }
                _validator.Validate(_objectToValidate);
            }

        }

        /// <summary>
        /// This reads the field without the lock, so the answer can change right after it is
        /// returned.
        /// </summary>
        public bool InUse => _validator != null;

        public void ValidateIfInUse()
        {
            lock (_lock)
            {
                if (_validator != null)
                {
                    _validator.Validate(_objectToValidate);
                }
            }
        }

        public ObjectValidator Result
        {
            get
            {
                lock (_lock)
                {
                // C# locks are re-entrant for the same thread, so calling the locking initializer
                // here does not block.
                InitializeValidatorIfNecessary();

                return _validator;
                }
            }
        }

        public void InitializeValidatorIfNecessary()
        {
            lock (_lock)
            {
                if (_validator == null)
                {
                    _validator = new ObjectValidator(_raiseErrorsChanged);
                    _validator.Validate(_objectToValidate);
                }
            }
        }
    }
}
