using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins;
using Maps.Plugins.Interfaces.Controls;

namespace Maps.Plugins.Interfaces.Controls
{
    /// <summary>
    /// A plugin can provide a control to be displayed when selecting a particular tile set template in the Templates window
    /// </summary>
    public interface ITileSetTemplateControl : IControl
    {
        /// <summary>
        /// Should the plugin provide controls for the provided template
        /// </summary>
        bool CanServe(ITileSetTemplate template);

        /// <summary>
        /// Serves the control for the specified template
        /// </summary>
        void Serve(ITileSetTemplate template);

        /// <summary>
        /// The control that will be displayed
        /// </summary>
        new Control Control { get; }

        /// <summary>
        /// Indicated if the template is different than the defaults, e.g. because this is a new template in the process of being saved and as such all
        /// parameters should be the default ones.
        /// </summary>
        bool TemplateIsNew { get; set; }
    }
}
