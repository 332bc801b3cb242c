using System.Collections.Generic;
using Maps.Plugin.Phenom.Manager.Types;
using Media = System.Windows.Media;
using PhenomWorld.Net.Edx;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Element color service interface.
    /// </summary>
    public interface IElementColorsService
    {
        /// <summary>
        /// Gets a list of Phenom color presets.
        /// </summary>
        List<Media.Color> PhenomColorPresets { get; }

        /// <summary>
        /// Gets a color picker color for the given element.
        /// </summary>
        /// <param name="element"> The atomic element. </param>
        /// <returns> The color. </returns>
        Media.Color GetColorForElement(Element element);

        /// <summary>
        /// Gets a color picker color for the given element.
        /// </summary>
        /// <param name="element"> The atomic element. </param>
        /// <param name="acquisitionParameters"> The Phenom acquisiton parameters. </param>
        /// <returns> The color. </returns>
        Media.Color GetColorForElement(Element element, PhenomAcquisitionParameters acquisitionParameters);

        /// <summary>
        /// Updates the element list with the given new color.
        /// </summary>
        /// <param name="elementList"> The list of elements to modify. </param>
        /// <param name="element"> The element to update the color of. </param>
        /// <param name="newColorChoice"> The new color to use. </param>
        void UpdateElementColor(ElementColorList elementList, Element element, Media.Color newColorChoice);
    }
}
