/*
 * Code-behind for the element concentrations view; its constructor only loads the layout declared
 * in XAML.
 */
using System.Windows.Controls;

namespace Maps.Plugin.ChemiSem.Views.AnalyticsPopUp
{
    /// <summary>
    /// Interaction logic for ElementConcentrationsView.xaml
    /// </summary>
    public partial class ElementConcentrationsView : UserControl
    {
        public ElementConcentrationsView()
        {
            InitializeComponent();
        }
    }
}
