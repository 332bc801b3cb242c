using System.Windows.Media;

namespace Maps.Plugins.Interfaces.Eds
{
    /// <summary>
    /// The elements an EDS acquisition of a tile set looks for, and their colours.
    /// </summary>
    public interface IEdsTargetElements
    {
        event EventHandler ElementsChanged;

        List<string> GetElements();

        bool TrySetElements(List<string> elements);

        Dictionary<string, Color> GetElementColors();

        bool TrySetElementColors(Dictionary<string, Color> elementColors);

        bool TrySetElementsAndColors(List<string> elements, Dictionary<string, Color> elementColors);
    }

    /// <summary>
    /// The EDS dwell time per pixel of a tile set.
    /// </summary>
    public interface IEdsDwellTime
    {
        event EventHandler ValueChanged;

        double ValueInMilliseconds { get; set; }

        double RangeMin { get; }

        double RangeMax { get; }
    }

    /// <summary>
    /// The EDS map resolution of a tile set, relative to its image resolution.
    /// </summary>
    public interface IEdsRelativeResolutionChoice
    {
        event EventHandler EdsResolutionChanged;

        event EventHandler EdsResolutionsChanged;

        string SelectedEdsResolutionOption { get; set; }

        IList<string> EdsResolutions { get; }
    }

    /// <summary>
    /// Whether a tile set is acquired with EDS.
    /// </summary>
    public interface IEdsPerformEdsAcquisitionChoice
    {
        event EventHandler IsEnabledChanged;

        bool IsEnabled { get; set; }
    }
}
