using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// One Phenom instrument as the connect dialog lists it.
    /// </summary>
    public class PhenomInstrumentViewModel : ViewModelBase
    {
        public PhenomInstrumentViewModel(PhenomInstrument instrument)
        {
            Instrument = instrument;
        }

        public PhenomInstrument Instrument { get; }

        public string DisplayName => Instrument.ToString();
    }
}
