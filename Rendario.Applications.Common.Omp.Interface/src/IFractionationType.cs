namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IFractionationType
    {
        bool Enabled { get; set; }
    }
}
