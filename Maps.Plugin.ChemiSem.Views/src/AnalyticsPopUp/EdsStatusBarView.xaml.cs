/*
 * Code-behind for an EDS status bar with a popup. It swaps the chevron's template to the
 * "chevron.down" resource when the popup opens and to "chevron.up" when it closes. Once the
 * control is loaded, it closes the popup whenever the hosting window is deactivated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace Maps.Plugin.ChemiSem.Views.AnalyticsPopUp
{
    /// <summary>
    /// Interaction logic for EdsStatusBarView.xaml
    /// </summary>
    public partial class EdsStatusBarView : UserControl
    {
        public EdsStatusBarView()
        {
            InitializeComponent();

            PopUp.Opened += (sender, e) =>
            {
                Chevron.Template = Application.Current.FindResource("chevron.down") as ControlTemplate;
            };

            PopUp.Closed += (sender, e) =>
            {
                Chevron.Template = Application.Current.FindResource("chevron.up") as ControlTemplate;
            };

            // The hosting window can only be found once the control sits in a window, so the
            // Deactivated hook waits for Loaded. If no window is found, deactivation leaves the
            // popup open.
            this.Loaded += (sender, e) =>
            {
                Window window = Window.GetWindow(this.Parent);
                if (window != null)
                {
                    window.Deactivated += Window_StateChanged;
                }
            };
        }

        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (sender is Window)
            {
                PopUp.IsOpen = false;
            }
        }
    }
}
