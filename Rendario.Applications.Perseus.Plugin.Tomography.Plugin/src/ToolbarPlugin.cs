/*
 * Pairs a toolbar control with its owning plugin's guid, so TomographyPlugin can pass it to the
 * host as an IToolbarControl.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin
{
    public class ToolbarPlugin : IToolbarControl
    {
        #region Public Constructors

        public ToolbarPlugin(Control control, Guid pluginGuid)
        {
            this.Control = control;
            this.PluginGuid = pluginGuid;
        }

        #endregion Public Constructors


        #region Public Properties

        public Control Control { get; set; }

        public Guid PluginGuid { get; set; }

        #endregion Public Properties
    }
}
