using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Perseus Phenom instruments manager interface.
    /// </summary>
    public interface IPhenomInstrumentsManager
    {
        /// <summary>
        /// The <see cref="PhenomWorld.Net.Phenom"/> service currently connected to.
        /// </summary>
        PhenomWorld.Net.Phenom ConnectedPhenom { get; }
    }
}
