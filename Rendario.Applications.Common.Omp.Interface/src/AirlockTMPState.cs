/*
 * Lists the airlock TMP states: Valid, Invalid, Duplicate, NotAvailable and Unknown.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum AirlockTMPState
    {
        Duplicate,
        Invalid,
        NotAvailable,
        Unknown,
        Valid
    }
}
