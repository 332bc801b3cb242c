/*
 * Draws element quantification results onto a bitmap that the caller supplies, instead of
 * returning a new image.
 */
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IElementImageDrawer
    {
        void DrawElementImage(IEnumerable<QuantifiedElement> elementQuantifications, Bitmap bitmap);
    }
}
