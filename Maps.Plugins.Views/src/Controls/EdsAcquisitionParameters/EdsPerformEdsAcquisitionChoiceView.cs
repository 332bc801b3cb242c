using System.Windows.Controls;

namespace Maps.Plugins.Views.Controls.EdsAcquisitionParameters
{
    /// <summary>
    /// The choice whether a tile set is acquired with EDS; its data context is an
    /// EdsPerformEdsAcquisitionChoiceViewModel.
    /// </summary>
    public class EdsPerformEdsAcquisitionChoiceView : UserControl
    {
    }
}
