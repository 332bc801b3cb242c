// Stand-in for the TEM instrument server's lens normalisation (IomOpticsRCW INormalization): it
// records the lenses normalised, in the order asked for, and holds whether it normalises on its own.
using IomOpticsRCW;

namespace TemServer
{
    public class TemServerNormalization : INormalization
    {
        private readonly TemServerState state;

        public TemServerNormalization(TemServerState state)
        {
            this.state = state;
        }

        public void Execute(enNormalization[] val) => state.NormalizedLenses.AddRange(val);

        public bool AutoNormalizeEnabled
        {
            get => state.AutoNormalizeEnabled;
            set => state.AutoNormalizeEnabled = value;
        }
    }
}
