using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for MainMenu.xaml
    /// </summary>
    public partial class MainMenu : Menu
    {
        /// <summary>
        /// Menu whose items are defined in MainMenu.xaml.
        /// </summary>
        public MainMenu()
        {
            InitializeComponent();
        }
    }
}
