using System;
using System.Windows.Controls;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Post-addon to add menu entries to existing menus (currently at top window MainMenuBar).
    /// These menu entries cannot bind many functionalities or event for different reasons:
    /// * The client code must not know the type of the addon, so it cannot subscribe to specific events.
    /// * The ability to merge guid-dependent data with layers is prohibited. This means you may not
    /// * use the guid of the calling plugin to obtain and restore specific data, and you may not use the
    /// * guid to access the currently selected layers properties.
    /// * Any such attempts will result in problems in the context of multiple microscopy layers where you can
    /// * choose which layer to target your functionality on.
    /// </summary>
    public interface IMenuPopulationService
    {
        /// <summary>
        /// Register a new addon into the mainmenu.xaml file. This method registers this addon directly into the
        /// persisted state of the application, so please make sure that you unregister your addon in the end or
        /// else it will stay active even if your plugin has been unloaded. In the most cases though, it will not hurt to register
        /// the same menu multiple times. The added menu will be positioned with the given menuName as a direct descendant of the root
        /// level and will be prepended to all other already existing submenu levels, or as a new root level if there is no user-defined
        /// submenu for your menu yet.
        /// </summary> 
        /// <param name="menuName">
        /// Name of the main menu to order your new menu under. Use an existing name on the toplevel of the main menu,
        /// or a new name to create a new toplevel menu. 
        /// Must be unique! If your menu already exists, it will add this *new* menu under the same shared path.
        /// Set to the existing menu header to reuse. Will be taken as user-readable header name
        /// </param>
        /// <param name="pluginGuid">Your plugin guid which must match [your dll's]/manifest.xml! The guid is taken as automation id for UI automation</param>
        /// <param name="creationMethod">
        /// A creation method which must create a new menu instance everytime it's being called.
        /// This method is currently called at AetherCore's initialization and in the end MenuItemPopulator's InitializeInternal method.        
        /// Remember that PresentationFramework won't allow adding a menu to multiple rootnodes
        /// Creating the submenu by this function has no real influence as you only get the base menu as children, which is non-editable though
        /// </param>
        void RegisterMenuAddon(string menuName, Guid pluginGuid, Func<Guid, Menu> creationMethod);

        /// <summary>
        /// Unregister a previously registered addon.
        /// </summary>
        /// <param name="menuName">The unique menu name (top level root hierarchy).</param>
        /// <param name="pluginGuid">Your plugin guid which must match [your dll's]/manifest.xml!</param>
        void UnregisterMenuAddon(string menuName, Guid pluginGuid);
    }
}
