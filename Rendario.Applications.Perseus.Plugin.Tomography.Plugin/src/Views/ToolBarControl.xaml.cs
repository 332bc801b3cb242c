/*
 * Code-behind of the toolbar's user control; the constructor loads the XAML, and TomographyPlugin
 * supplies its DataContext.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class ToolBarControl : UserControl
    {
        #region Public Constructors

        public ToolBarControl()
        {
            InitializeComponent();
        }

        #endregion Public Constructors
    }
}
