/*
 * Code-behind of a WPF user control; the constructor loads the XAML, and TomographyPlugin sets its
 * DataContext afterwards.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class BatchPositionAreaAnnotationControl : UserControl
    {
        #region Public Constructors

        public BatchPositionAreaAnnotationControl()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

    }
}
