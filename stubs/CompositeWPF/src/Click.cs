// Stands in for Prism's CompositeWPF command behaviours (Click.Command), which the package registry does not serve.
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.codeplex.com/CompositeWPF", "Microsoft.Practices.Composite.Presentation.Commands")]

namespace Microsoft.Practices.Composite.Presentation.Commands
{
    /// <summary>Runs a command when a button is clicked.</summary>
    public static class Click
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(Click), new PropertyMetadata(null, OnCommandChanged));

        public static ICommand GetCommand(DependencyObject element) => (ICommand)element.GetValue(CommandProperty);

        public static void SetCommand(DependencyObject element, ICommand value) => element.SetValue(CommandProperty, value);

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ButtonBase button)
            {
                button.Click -= OnClick;
                if (e.NewValue != null)
                {
                    button.Click += OnClick;
                }
            }
        }

        /// <summary>
        /// Runs the command with a null parameter and leaves IsEnabled alone, unlike Prism's Click,
        /// which passes Click.CommandParameter and enables the button from CanExecute.
        /// </summary>
        private static void OnClick(object sender, RoutedEventArgs e)
        {
            var command = GetCommand((DependencyObject)sender);
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
