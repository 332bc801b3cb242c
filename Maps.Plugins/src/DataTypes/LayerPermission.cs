/*
 * Defines layer permissions as single-bit flags, so several can be combined with | and tested with
 * &.
 */
using System;

namespace Maps.Plugins.DataTypes
{
    [Flags]
    public enum LayerPermission
    {
        None = 0,
        Delete = 1,
        Reorder = 2,
        Rename = 4,
        Resize = 8,
        Move = 16,
        Align = 32,
        Copy = 64,
        Export = 128,
        Edit = 256,
        Rotate = 512,
        ReadWriteLayerDescription = 1024,
        ImportExport = 2048,
        ReadWritePosition = 4096,
        ReadWriteRotation = 8192,
        ReadWriteRelativePosition = 16384,
        Selectable = 32768,
        Editing = Edit,
        /// <summary>
        /// All sets every single-bit flag above, bits 0 through 15, which gives 65535.
        /// </summary>
        All = Delete | Reorder | Rename | Resize | Move | Align | Copy | Export | Edit | Rotate | ReadWriteLayerDescription | ImportExport | ReadWritePosition | ReadWriteRotation | ReadWriteRelativePosition | Selectable,
        /// <summary>
        /// CannotDelete is All with the Delete bit cleared, which gives 65534.
        /// </summary>
        CannotDelete = All & ~Delete
    }
}
