using System.Collections.Generic;
using System.ComponentModel;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This module allows to change the layout during plugin execution.
    /// If for example the plugin needs more working area then the default right panel , it can trigger and switch to a new one.
    /// Hereby it is quite limited in what functionality and panels are available, because changing the layout creates a new window object. This means 
    /// That the viewer for instance are recreated and mean to be switched back first, however it is not possible to keep track of all necessary
    /// properties therefore part of actual viewer will be lost. 
    /// </summary>
    public interface ILayoutService : INotifyPropertyChanged
    {
        // Changes the current layout to the provided one and keeps track of the current layout for returning to it.
        // Controls (left, right, top, bottom) and panels will be switched depending on the provided layout,
		void ProceedToLayout(ILayout layout);

        /// <summary>
        /// Returns from the given layout to the previous one.
        /// </summary>
        /// <param name="layout">The current layout, which is about to be replaced.</param>
        void ReturnFromLayout(ILayout layout);

        /// <summary>
        /// Switches from one layout to another.
        /// </summary>
        /// <param name="layout">The layout to switch to.</param>
        void SwitchToLayout(ILayout layout);

        /// <summary>
        /// specifies whether the client is allowed to change the project
        /// </summary>
        bool CanChangeProject { get; }


        /// <summary>
        /// This function adds a layout to the permitted layout list
        /// </summary>
        void AddToPermittedLayouts(IList<ILayout> layouts);


        /// <summary>
        /// removes a list of permitted layouts from the list
        /// </summary>
        void RemoveFromPermittedLayouts(IList<ILayout> layouts);


        /// <summary>
        /// Switches back to a permitted layout used earlier.
        /// </summary>
        void SwitchToHistoricPermittedLayout();


        /// <summary>
        /// returns the list of permitted layouts
        /// </summary>
        IList<ILayout> PermittedLayouts { get; }

        /// <summary>
        /// The current layout and the built-in layouts that can be passed to ProceedToLayout or
        /// SwitchToLayout. Switching recreates the window, so viewer state may be lost.
        /// </summary>
        ILayout ActualLayout { get; }
        ILayout DefaultLayout { get; }
        ILayout RightPanelLayout { get; }
        ILayout FineAlignmentLayout { get; }
        ILayout ManualStitchAlignmentLayout { get; }   
        ILayout LiveImagingLayout { get; }
        ILayout ZStackViewerLayout { get; }

        ILayout VolumeScopeLayout { get; }

        /// <summary>
        /// Locks that keep tile count, tile field width or total field width fixed while editing.
        /// </summary>
        bool TilesXYLocked { get; set; }
        bool TileHFWLocked { get; set; }
        bool TotalHFWLocked { get; set; }
    }
}
