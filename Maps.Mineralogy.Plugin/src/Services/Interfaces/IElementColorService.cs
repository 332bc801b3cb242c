/*
 * Returns a WPF media color for a given element.
 */
using System.Windows.Media;
using Maps.Mineralogy.Plugin.Common;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IElementColorService
    {
        Color GetColorForElement(Element element);
    }
}
