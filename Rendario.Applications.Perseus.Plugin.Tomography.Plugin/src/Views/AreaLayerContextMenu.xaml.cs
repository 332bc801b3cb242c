/*
 * Code-behind of a WPF menu; its constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class AreaLayerContextMenu : Menu
    {
        #region Public Constructors

        public AreaLayerContextMenu()
        {
            InitializeComponent();
        }

        #endregion Public Constructors
    }
}
