/*
 * Extends INotifyDataErrorInfo so that callers can get both errors and warnings as
 * ValidationMessage items.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Welteren.Utils.Common.Validation
{
    public interface INotifyValidationInfo : INotifyDataErrorInfo
    {
        IEnumerable<ValidationMessage> GetErrorsAndWarnings();
    }
}
