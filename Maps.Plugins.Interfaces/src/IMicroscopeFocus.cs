/*
 * Reads and sets the microscope focus, and tells whether focus can come from a tile layer's
 * z-stack.
 */
using Rendario.Applications.Perseus.Base.Types;
using System;

namespace Maps.Plugins.Interfaces
{
    public interface IMicroscopeFocus
    {
        bool CanSetFocusFromZStack(ITileLayer tileLayer);

        /// <summary>
        /// Setting focus takes a key object, as the microscope move and acquire calls do.
        /// </summary>
        void SetCurrentFocus(Object key, Length focus);
        Length GetCurrentFocus();
        bool SupportsGlobalFocalReferencePlane { get; }

    }
}
