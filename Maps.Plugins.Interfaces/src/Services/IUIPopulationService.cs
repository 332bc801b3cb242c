/*
 * Accepts IControl and IAction instances to add to the UI.
 */
using Maps.Plugins.Interfaces.Controls;

namespace Maps.Plugins.Interfaces.Services;

public interface IUIPopulationService
{
    void AddControl(IControl control);

    void AddAction(IAction action);
}
