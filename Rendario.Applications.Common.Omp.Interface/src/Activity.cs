namespace Rendario.Applications.Common.Omp.Interface
{
    public enum Activity
    {
        Current
    }
}
