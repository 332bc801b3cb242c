using System;
using System.Collections.Generic;
using Maps.Common.Events;

namespace Maps.Common.EventAggregatorTypes
{
    /// <summary>
    /// A request, published on the event aggregator, that the host asks the user for a Zenveto
    /// data file and imports it; the host reports the imported layers through Finished.
    /// </summary>
    public class ZenvetoDataImportPrompt : ImageImportPrompt
    {
        public ZenvetoDataImportPrompt(string defaultDirectory = null)
        {
            DefaultDirectory = defaultDirectory;
        }

        public event EventHandler<ImageImportEventArgs> Finished;

        public string DefaultDirectory { get; }

        public void OnFinished(IList<Guid> importedLayers)
        {
            Finished?.Invoke(this, new ImageImportEventArgs(importedLayers));
        }
    }
}
