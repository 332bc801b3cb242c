/*
 * Supplies the supported SEM configurations as an enumerable.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System.Collections.Generic;

    public interface ISemConfigurationService
    {
        IEnumerable<ISemConfiguration> SupportedConfigurations();
    }
}
