/*
 * Declares one operation that adds missing parameters to quantified metadata.
 */
namespace Rendario.Applications.Common.Omp.Interface.VibrationManagement
{
    public interface IMetadataConverterHelper
    {
        void AddMissingParameters(Rendario.Common.gen.Metadata.MetadataQuantified metadata);
    }
}
