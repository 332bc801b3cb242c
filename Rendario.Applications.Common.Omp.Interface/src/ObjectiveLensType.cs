/*
 * Six objective lens types; AdvancedASTEM is 0 and the default.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ObjectiveLensType
    {
        AdvancedASTEM,
        AdvancedSTEM,
        LTA,
        SFA,
        STA,
        STD
    }
}
