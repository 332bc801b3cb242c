/*
 * Wraps validation messages in one ValidationResult. The base receives a fixed non-empty message
 * and the messages' property names as member names, and the sequence itself is kept as passed.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Validation
{
    public class AggregateValidationResult : ValidationResult
    {
        public AggregateValidationResult(IEnumerable<ValidationMessage> validationMessages) :
            base("If this field is empty, the validation system discard this object",validationMessages.Select(vm=>vm.PropertyName).ToList()) 
        {
            ValidationMessages = validationMessages;
        }

        public IEnumerable<ValidationMessage> ValidationMessages { get; set; }
    }
}
