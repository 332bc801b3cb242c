/*
 * Lists spectrum sampling modes: none, or high energy.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum SpectrumSampling
    {
        None,
        HighEnergy
    }
}
