namespace Rendario.Applications.Common.Omp.Interface.Types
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
