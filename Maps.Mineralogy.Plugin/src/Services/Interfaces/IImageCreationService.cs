/*
 * Produces images from quantified elements for the tile at X,Y. It uses a BSE image file and a
 * chosen element list, and returns a string for each element.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IImageCreationService
    {
        Dictionary<Element, string> CreateImages(IEnumerable<QuantifiedElement> quantifiedElements,
            int tileX,
            int tileY,
            string bseImageFile, List<Element> renderElements
            );
    }
}
