namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MainMenu.xaml
    /// </summary>
    public partial class MainMenu : Menu
    {
        /// <summary>
        /// Adds the XPS entry to the file menu.
        /// </summary>
        public MainMenu()
        {
            InitializeComponent();
        }
    }
}
