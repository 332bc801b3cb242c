/*
 * The Ivis is either Deployed (0, the default) or Stowed.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum IvisState
    {
        Deployed,
        Stowed
    }
}
