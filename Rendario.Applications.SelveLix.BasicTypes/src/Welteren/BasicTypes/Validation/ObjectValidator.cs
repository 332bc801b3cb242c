/*
 * Runs DataAnnotations validation on an object and keeps the resulting messages grouped by
 * property name. A supplied callback is invoked with each property name whose messages were
 * removed or replaced. Plain ValidationResults become one Error message per member name, and
 * AggregateValidationResult entries add their own messages. Validate is serialized by a lock.
 * Calls from the same thread during a run, such as from the callback, return at once.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Welteren.Utils.Common.Validation;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;

namespace Welteren.BasicTypes.Validation
{
    public class ObjectValidator
    {
        private readonly Action<string> raiseErrorsChanged;
        private readonly ConcurrentDictionary<string, List<ValidationMessage>> validationMessages = new ConcurrentDictionary<string, List<ValidationMessage>>();
        private readonly object lockValidation = new object();
        private bool _validationInProgress;

        /// <summary>
        /// This is static and shared by every instance, and is passed to each ValidationContext so
        /// that validation attributes can resolve services.
        /// </summary>
        public static IServiceProvider ServiceProvider { get; set; }

        public ObjectValidator(Action<string> raiseErrorsChanged)
        {
            this.raiseErrorsChanged = raiseErrorsChanged;
        }

        public bool HasErrors
        {
            get
            {
                // Warnings alone do not count; a property list needs at least one Error message.
                return this.validationMessages.Any(errorKey => errorKey.Value != null && errorKey.Value.Any(m => m.Type == MessageType.Error));
            }
        }

        public IEnumerable<ValidationMessage> GetErrors(string propertyName)
        {

            return this.GetErrorsAndWarnings(propertyName).Where(vm => vm.Type == MessageType.Error);
        }

        public IEnumerable GetErrorsString(string propertyName)
        {
            return this.GetErrors(propertyName).Where(vm => vm.Type == MessageType.Error).Select(vm => vm.Message);
        }

        public IEnumerable<ValidationMessage> GetErrorsAndWarnings()
        {
            if (this.validationMessages.Values.Count == 0)
            {
                return Enumerable.Empty<ValidationMessage>();
            }
            // The empty check is needed because Aggregate throws on an empty sequence. Otherwise
            // the lists of all properties are concatenated lazily.
            return this.validationMessages.Values.Cast<IEnumerable<ValidationMessage>>().Aggregate((l1, l2) => l1.Concat(l2));
        }

        public IEnumerable<ValidationMessage> GetErrorsAndWarnings(string propertyName)
        {
            if (propertyName == null)
                return this.GetErrorsAndWarnings();

            validationMessages.TryGetValue(propertyName, out List<ValidationMessage> messages);

            return messages ?? Enumerable.Empty<ValidationMessage>();
        }

        public void Validate(object instance)
        {

            lock (lockValidation)
            {
                //Filter out requests for validations of HCW's etc. when attributes are being set concurrently on the object.
                if (_validationInProgress)
                    return;
                _validationInProgress = true;
                try
                {

                var vc = new ValidationContext(instance, serviceProvider: ServiceProvider, items: null);

                var results = new List<ValidationMessage>();
                var resultsInternal = new List<System.ComponentModel.DataAnnotations.ValidationResult>();

                // Passing true validates all properties, not only required ones. The boolean
                // return value is ignored, and only the collected results are used.
                Validator.TryValidateObject(instance, vc, resultsInternal, true);
                foreach (var result in resultsInternal)
                {
                   
                    // The type checks are exact, so other ValidationResult subclasses are skipped,
                    // and a plain result with no member names adds nothing.
                    if (result.GetType() == typeof(System.ComponentModel.DataAnnotations.ValidationResult))
                    {
                        foreach (var memberName in result.MemberNames)
                            results.Add(new ValidationMessage(MessageType.Error, instance, memberName, result.ErrorMessage));
                        continue;
                    }

                    if (result.GetType() == typeof(AggregateValidationResult))
                    {
                        results.AddRange(((AggregateValidationResult)result).ValidationMessages);
                    }
                   

                }

                // Iterating a snapshot allows removal during the loop, and each removed key
                // triggers the callback.
                foreach (var kv in validationMessages.ToList())
                {
                    // If the property no longer has error:
                    if (results.All(r => r.PropertyName != kv.Key))
                    {
                        validationMessages.TryRemove(kv.Key, out var seen);
                        raiseErrorsChanged(kv.Key);
                    }
                }

                // Each property's list is replaced whole, and the callback fires for every
                // property that has messages, even unchanged ones. For example, results for A, A
                // and B give two callbacks, one for A holding two messages.
                var grpResults = results.GroupBy(result => result.PropertyName).Select(grp => grp);
                foreach (var grp in grpResults)
                {
                    string key = grp.Key;

                    if (validationMessages.ContainsKey(key))
                        validationMessages.TryRemove(key, out var seen);

                    validationMessages.TryAdd(key, grp.ToList());
                    raiseErrorsChanged(key);
                }
                }
                finally
                {
                    // Clearing the flag in finally keeps an exception during a run from blocking
                    // later runs.
                    _validationInProgress = false;
                }
            }
        }
    }
}
