/*
 * Holds a toolbar control and its plugin GUID for the host through IToolbarControl. Both
 * properties are set after construction rather than through a constructor.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces.Controls;

namespace Plugin.Cryo
{
    public class ToolbarPlugin : IToolbarControl
    {
        #region Implementation of IToolbarControl

        public Control Control { get; set; }

        #endregion

        #region Implementation of IPluginDescriptor

        public Guid PluginGuid { get; set; }

        #endregion
    }
}
