/*
 * Keeps, per property, the message of the first failing rule and answers IDataErrorInfo from that
 * map. OnPropertyChanged re-checks a property whenever it raises a change, and ApplyAllRules
 * checks all of them at once; each pass also raises HasErrors so bindings refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Maps.Plugins.ViewModels.Validation.Base
{
    /// <summary>
    /// A view model whose properties are checked by rules. A rule names its property, gives the
    /// message for a failure and the check; a property is checked again each time it changes, and
    /// a rule with dependent validation has every other property checked with it.
    /// </summary>
    public abstract class ValidationViewModelBase : ViewModelBase, IDataErrorInfo
    {
        private readonly Dictionary<string, string> errors = new Dictionary<string, string>();

        protected RuleCollection Rules { get; } = new RuleCollection();

        public bool HasErrors => errors.Count > 0;

        /// <summary>
        /// Messages are joined in the dictionary's enumeration order, one per line; with no errors
        /// the result is an empty string.
        /// </summary>
        public string Error => string.Join(Environment.NewLine, errors.Values);

        public string this[string columnName] => errors.TryGetValue(columnName, out var error) ? error : null;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Properties without rules only raise the normal change, and HasErrors is not
            // re-raised for them.
            if (propertyName != null && Rules.Has(propertyName))
            {
                Validate(propertyName);
                // Add turns dependent validation on by default, so a rule that keeps it makes a
                // change to its property re-check every other ruled property, e.g. a Minimum
                // change re-checks Maximum.
                if (Rules.For(propertyName).Any(rule => rule.EnableDependentPropertyValidation))
                {
                    foreach (var other in Rules.PropertyNames.Where(name => name != propertyName).ToList())
                    {
                        Validate(other);
                    }
                }
                base.OnPropertyChanged(nameof(HasErrors));
            }
        }

        /// <summary>
        /// Checks every property that has rules.
        /// </summary>
        protected void ApplyAllRules()
        {
            foreach (var propertyName in Rules.PropertyNames.ToList())
            {
                Validate(propertyName);
                // Calling base skips this class's override, so the loop neither re-validates nor
                // recurses; the change is raised so bindings re-read the indexer.
                base.OnPropertyChanged(propertyName);
            }
            base.OnPropertyChanged(nameof(HasErrors));
        }

        private void Validate(string propertyName)
        {
            // Rules are tried in the order they were added and only the first failure's message is
            // kept; Message is called only then, so its text can use current values.
            var failed = Rules.For(propertyName).FirstOrDefault(rule => !rule.IsValid());
            if (failed == null)
            {
                errors.Remove(propertyName);
            }
            else
            {
                errors[propertyName] = failed.Message();
            }
        }

        public class Rule
        {
            public string PropertyName { get; set; }

            public Func<string> Message { get; set; }

            public Func<bool> IsValid { get; set; }

            public bool EnableDependentPropertyValidation { get; set; }
        }

        public class RuleCollection
        {
            private readonly List<Rule> rules = new List<Rule>();

            public IEnumerable<string> PropertyNames => rules.Select(r => r.PropertyName).Distinct();

            public void Add(string propertyName, Func<string> message, Func<bool> isValid, bool enableDependentPropertyValidation = true)
            {
                rules.Add(new Rule { PropertyName = propertyName, Message = message, IsValid = isValid, EnableDependentPropertyValidation = enableDependentPropertyValidation });
            }

            public void Clear()
            {
                rules.Clear();
            }

            public bool Has(string propertyName) => rules.Any(r => r.PropertyName == propertyName);

            public IEnumerable<Rule> For(string propertyName) => rules.Where(r => r.PropertyName == propertyName);
        }
    }
}
