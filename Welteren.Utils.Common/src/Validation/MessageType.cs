/*
 * Severity of a validation message, which is either an error or a warning.
 */
namespace Welteren.Utils.Common.Validation
{
    public enum MessageType
    {
        Error,
        Warning
    }
}
