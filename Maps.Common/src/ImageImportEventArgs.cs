using System;
using System.Collections.Generic;

namespace Maps.Common.Events
{
    /// <summary>
    /// The end of an import: the guids of the layers it made (empty or null when nothing was
    /// imported).
    /// </summary>
    public class ImageImportEventArgs : EventArgs
    {
        public ImageImportEventArgs(IList<Guid> importedLayers)
        {
            ImportedLayers = importedLayers;
        }

        public IList<Guid> ImportedLayers { get; }
    }
}
