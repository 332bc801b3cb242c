/*
 * Two conditioning states; the default value 0 is Default.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ConditioningState
    {
        Default,
        On
    }
}
