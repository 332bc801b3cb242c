/*
 * Identifies aperture mechanisms; short names such as C1, OBJ and SA and long names such as
 * Condenser1 are separate members.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ApertureMechanismId
    {
        C1,
        C2,
        C3,
        Condenser1,
        Condenser2,
        Condenser3,
        OBJ,
        Objective,
        SA,
        SelectedArea,
        TransferLens,
        Unknown
    }
}
