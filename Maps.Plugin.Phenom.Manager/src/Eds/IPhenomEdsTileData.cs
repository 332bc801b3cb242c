using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;
using PhenomWorld.Net.Edx;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Phenom tile EDS data model.
    /// </summary>
    public interface IPhenomEdsTileData
    {
        /// <summary>
        /// Create the PNG image files for each element present in the model.
        /// </summary>
        /// <param name="elements"> List of elements to create the images for. </param>
        /// <param name="targetDirectory"> The target folder to save the images to. </param>
        /// <param name="resolution"> Both the x and y image resolutions. </param>
        /// <param name="is16Bit"> Value indicating whether the images are meant to be 16 bits per channel (grayscale only). </param>
        /// <returns> The dictionary of element and file path. </returns>
        Dictionary<Element, string> CreateAndSaveElementImages(
            IList<Element> elements,
            string targetDirectory,
            ScanResolution resolution,
            bool is16Bit);

        /// <summary>
        /// Gets the Phenom EDX project object associated with the model.
        /// </summary>
        /// <returns> The Phenom EDX project object. </returns>
        EdxProject GetPhenomProjectObject();
    }
}
