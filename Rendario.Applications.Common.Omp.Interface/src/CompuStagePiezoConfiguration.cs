/*
 * Piezo configurations of the stage; the default value 0 is Conventional, not NotPresent.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CompuStagePiezoConfiguration
    {
        Conventional,
        NotPresent,
        Saa,
        Stem
    }
}
