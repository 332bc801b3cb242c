using System.Windows.Controls;
using System.Windows.Data;

namespace Maps.Plugins.Views.Controls.EdsAcquisitionParameters
{
    /// <summary>
    /// The check box that chooses whether a tile set is acquired with EDS
    /// (an EdsPerformEdsAcquisitionChoiceViewModel as data context).
    /// </summary>
    public class EdsPerformEdsAcquisitionChoiceView : UserControl
    {
        public EdsPerformEdsAcquisitionChoiceView()
        {
            var checkBox = new CheckBox { Content = "EDS acquisition" };
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsEnabled"));
            checkBox.SetBinding(IsEnabledProperty, new Binding("EdsAcquisitionEnabled"));
            Content = checkBox;
        }
    }
}
