/*
 * Code-behind of a WPF menu; TomographyPlugin creates one for each context-menu request and sets
 * its DataContext.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class BatchPositionRootLayerGroupContextMenu : Menu
    {
        #region Public Constructors

        public BatchPositionRootLayerGroupContextMenu()
        {
            InitializeComponent();
        }

        #endregion Public Constructors
    }
}
