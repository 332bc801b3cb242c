/*
 * Attached properties and a behavior that route commands from view models onto WPF controls.
 * CommandHandler and MenuService copy an attached command and parameter onto a button's or menu
 * item's own Command and CommandParameter whenever either changes. ToolBarService turns attached
 * text into a tooltip. EmbedCommandBehavior reuses CommandHandler's attached command for keys
 * matched by key bindings that have no command. MultiCommandBinding picks the first command among
 * several binding sources.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Maps.Plugins.Commands
{
    /// <summary>
    /// Gives an element a command: a button or menu item runs it when clicked.
    /// </summary>
    public static class CommandHandler
    {
        /// <summary>
        /// EmbedCommandBehavior also reads this value, so it is useful on elements that are not
        /// buttons, where OnChanged changes nothing.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(CommandHandler), new PropertyMetadata(null, OnChanged));

        /// <summary>
        /// Shares OnChanged with CommandProperty, so the button gets both values again whichever
        /// one changes, and the order they are set in does not matter.
        /// </summary>
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(CommandHandler), new PropertyMetadata(null, OnChanged));

        public static ICommand GetCommand(DependencyObject element) => (ICommand)element.GetValue(CommandProperty);

        public static void SetCommand(DependencyObject element, ICommand value) => element.SetValue(CommandProperty, value);

        public static object GetCommandParameter(DependencyObject element) => element.GetValue(CommandParameterProperty);

        public static void SetCommandParameter(DependencyObject element, object value) => element.SetValue(CommandParameterProperty, value);

        /// <summary>
        /// Only ButtonBase elements are updated. A MenuItem is not a ButtonBase, so menu items need
        /// MenuService instead.
        /// </summary>
        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ButtonBase button)
            {
                button.Command = GetCommand(d);
                button.CommandParameter = GetCommandParameter(d);
            }
        }
    }

    /// <summary>
    /// Gives a menu item a command.
    /// </summary>
    public static class MenuService
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(MenuService), new PropertyMetadata(null, OnChanged));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(MenuService), new PropertyMetadata(null, OnChanged));

        public static ICommand GetCommand(DependencyObject element) => (ICommand)element.GetValue(CommandProperty);

        public static void SetCommand(DependencyObject element, ICommand value) => element.SetValue(CommandProperty, value);

        public static object GetCommandParameter(DependencyObject element) => element.GetValue(CommandParameterProperty);

        public static void SetCommandParameter(DependencyObject element, object value) => element.SetValue(CommandParameterProperty, value);

        /// <summary>
        /// Copies both current values on every change of either property; any element other than a
        /// MenuItem is left as it is.
        /// </summary>
        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MenuItem item)
            {
                item.Command = GetCommand(d);
                item.CommandParameter = GetCommandParameter(d);
            }
        }
    }

    /// <summary>
    /// The text of a toolbar button, shown as its tooltip.
    /// </summary>
    public static class ToolBarService
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.RegisterAttached("Text", typeof(string), typeof(ToolBarService), new PropertyMetadata(null, OnChanged));

        public static string GetText(DependencyObject element) => (string)element.GetValue(TextProperty);

        public static void SetText(DependencyObject element, string value) => element.SetValue(TextProperty, value);

        /// <summary>
        /// The new text becomes the tooltip as it is, so setting null removes it; objects that are
        /// not a FrameworkElement are ignored.
        /// </summary>
        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
                element.ToolTip = e.NewValue;
        }
    }

    /// <summary>
    /// Hands the element's command (CommandHandler.Command) to its key bindings that have none.
    /// </summary>
    public class EmbedCommandBehavior : Behavior<UIElement>
    {
        /// <summary>
        /// The preview event tunnels, so the command can run and mark the key handled before the
        /// element's descendants see it.
        /// </summary>
        protected override void OnAttached()
        {
            AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewKeyDown -= OnPreviewKeyDown;
        }

        /// <summary>
        /// Only bindings without a command of their own take part, and only their Key is compared
        /// with the pressed key. A null command, or one whose CanExecute is false, leaves the key
        /// unhandled.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var command = CommandHandler.GetCommand(AssociatedObject);
            var parameter = CommandHandler.GetCommandParameter(AssociatedObject);
            foreach (var binding in AssociatedObject.InputBindings.OfType<KeyBinding>().Where(b => b.Command == null))
            {
                if (binding.Key == e.Key && command?.CanExecute(parameter) == true)
                {
                    command.Execute(parameter);
                    e.Handled = true;
                }
            }
        }
    }

    /// <summary>
    /// Binds to the first of its bindings that gives a command.
    /// </summary>
    public class MultiCommandBinding : MultiBinding
    {
        public MultiCommandBinding()
        {
            Converter = new FirstCommandConverter();
        }

        private class FirstCommandConverter : IMultiValueConverter
        {
            /// <summary>
            /// Values that are not commands, such as null, are skipped. For example, [null, cmdA,
            /// cmdB] gives cmdA, and a list with no command gives null.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
                values.OfType<ICommand>().FirstOrDefault();

            /// <summary>
            /// Throws, so the binding can only carry values from its sources to the target.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }
    }

}

namespace Maps.Plugins.Commands.PluginCommands
{
    using System.Windows.Input;

    /// <summary>
    /// Commands of the acquisition extension that plug-ins share with the host.
    /// </summary>
    public static class AcqExtension
    {
        /// <summary>
        /// A routed command, so it travels the element tree until a CommandBinding handles it.
        /// </summary>
        public static readonly RoutedUICommand SelectOrCreateTileSubset =
            new RoutedUICommand("Select or create tile subset", nameof(SelectOrCreateTileSubset), typeof(AcqExtension));
    }
}
