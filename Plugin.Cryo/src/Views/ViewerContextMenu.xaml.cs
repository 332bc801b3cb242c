using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for ViewerContextMenu.xaml
    /// </summary>
    public partial class ViewerContextMenu : Menu
    {
        /// <summary>
        /// Menu whose items are defined in ViewerContextMenu.xaml.
        /// </summary>
        public ViewerContextMenu()
        {
            InitializeComponent();
        }
    }
}
