namespace Rendario.Applications.Common.Omp.Interface.VibrationManagement
{
    public interface IMetadataConverterHelper
    {
    }
}
