/*
 * A mutable layer identity made of a Guid, a display name and a visibility flag.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System;

    public interface ILayer
    {
        Guid Guid { get; set; }

        string DisplayName { get; set; }

        bool Visible { get; set; }
    }
}
