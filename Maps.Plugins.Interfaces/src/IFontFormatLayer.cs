/*
 * Layer whose text font format can be read and replaced.
 */
using Maps.Common.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IFontFormatLayer
    {
        FontFormat FontFormat { get; set; }
    }
}
