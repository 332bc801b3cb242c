/*
 * Passes the instrument and config helper to MetadataConverterHelperBase and adds nothing of its
 * own.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;

namespace TemApp.OneOmp.Misc
{
    public sealed class MetadataConverterHelper : MetadataConverterHelperBase
    {
        public MetadataConverterHelper(IInstrument instrument, IConfigHelper configHelper)
            : base(instrument, configHelper)
        {
        }
    }
}
