/*
 * Microscope models; Talos is 0 and therefore the default value.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum MicroscopeType
    {
        Talos,
        TalosGlacios,
        TitanKrios,
        VerseArctica
    }
}
