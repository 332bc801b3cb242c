namespace Rendario.Applications.Common.Omp.Interface
{
    public enum OpticalSubMode
    {
        SubModeB,
        SubModeC,
        SubModeD,
        SubModeE
    }
}
