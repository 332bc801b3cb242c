/*
 * Exception whose message embeds the Guid of the layer that could not be found.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class LayerNotFoundException : Exception 
    {
        public LayerNotFoundException(Guid layerGuid) : base(string.Format("No layer with guid {0} was found.", layerGuid))
        { }
    }
}
