using System.Windows.Input;


namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This is the hotkey service that should be used instead events triggered on the MapsTileView
    /// Registers hot keys for the whole application independeny of where the mouse cursor is located at the moment
    /// </summary>
    public interface IApplicationHotKeysService
    {
        /// <summary>
        /// Raised for key presses anywhere in the application, independent of the cursor position,
        /// once NotifyApplicationKeyDown or NotifyApplicationKeyUp reports them.
        /// </summary>
        event System.EventHandler<KeyEventArgs> AppKeyDownPressed;
        event System.EventHandler<KeyEventArgs> AppKeyUpPressed;

        void NotifyApplicationKeyUp(KeyEventArgs key);

        void NotifyApplicationKeyDown(KeyEventArgs key);

        /// <summary>
        /// Reports whether the given key is currently held down.
        /// </summary>
        bool IsKeyPressed(Key key);
    }
}
