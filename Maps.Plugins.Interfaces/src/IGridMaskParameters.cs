/*
 * Holds the Guid of the selected mask; it is nullable, so no mask may be selected.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public interface IGridMaskParameters
    {
        Guid? MaskSelected { get; set; }
    }
}
