/*
 * Source types; FieldEmission (0) and FieldEmissionSource are separate values.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SourceType
    {
        FieldEmission,
        FieldEmissionSource,
        Thermionic
    }
}
