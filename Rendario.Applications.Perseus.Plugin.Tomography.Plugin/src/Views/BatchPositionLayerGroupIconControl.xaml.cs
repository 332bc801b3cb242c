/*
 * Code-behind of a WPF user control; all its content comes from the XAML loaded in the
 * constructor.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class BatchPositionLayerGroupIconControl : UserControl
    {
        #region Public Constructors

        public BatchPositionLayerGroupIconControl()
        {
            InitializeComponent();
        }

        #endregion Public Constructors
    }
}
