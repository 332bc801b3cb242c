/*
 * Validation attribute that rejects a RuleSet with long acquisition switched on and a minimum
 * photon count of zero or less.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Validation
{
    public class LongAcquisitionValidation : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var ruleset = validationContext.ObjectInstance as RuleSet;
            if (ruleset == null)
            {
                // On any other object type it throws instead of returning a failed result.
                throw new ArgumentException(nameof(LongAcquisitionValidation) + " can only validate"
                                                                              + " on object type " + nameof(RuleSet));
            }

            // For example, LongAcquisition true with a minimum of 0 fails and a minimum of 1
            // passes. When LongAcquisition is not true, the count is not checked.
            if (ruleset.LongAcquisition == true && ruleset.LongAcquisitionMinimumPhotons <= 0)
            {
                return new AggregateValidationResult(new List<ValidationMessage>
                {
                    new ValidationMessage(MessageType.Error, validationContext.ObjectInstance,
                        validationContext.MemberName, "Long acquisition minimum x-ray count for "
                                                      + "mineral " + ruleset.Mineral.Name + " must be > 0")
                });
            }

            return ValidationResult.Success;
        }
    }
}
