/*
 * SuperX type: Default (0, the default) or G2.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SuperXType
    {
        Default,
        G2
    }
}
