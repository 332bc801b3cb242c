// Stand-in for the maker's WPF theme library (XAML namespaces urn:rendario-theme-1.0 and
// urn:rendario-icon-1.0), which is not in the tree: the symbol icon and the toolbar icon name the
// Phenom views use, drawn as plain text glyphs.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:rendario-theme-1.0", "Rendario.Theme")]
[assembly: XmlnsDefinition("urn:rendario-icon-1.0", "Rendario.Theme.Icons")]

namespace Rendario.Theme
{
    public enum Symbol
    {
        Checkmark,
        Done,
        Warning
    }

    /// <summary>
    /// A small symbol: a glyph for each named symbol.
    /// </summary>
    public class SymbolIcon : TextBlock
    {
        public static readonly DependencyProperty SymbolProperty =
            DependencyProperty.Register(nameof(Symbol), typeof(Symbol), typeof(SymbolIcon), new PropertyMetadata(Symbol.Done, OnSymbolChanged));

        public SymbolIcon()
        {
            Text = Glyph(Symbol.Done);
        }

        public Symbol Symbol
        {
            get => (Symbol)GetValue(SymbolProperty);
            set => SetValue(SymbolProperty, value);
        }

        private static void OnSymbolChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            ((SymbolIcon)d).Text = Glyph((Symbol)e.NewValue);

        private static string Glyph(Symbol symbol) => symbol == Symbol.Warning ? "!" : "\u2713";
    }
}

namespace Rendario.Theme.Icons
{
    /// <summary>
    /// The icon name of a toolbar button.
    /// </summary>
    public static class ToolBar
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached("Icon", typeof(string), typeof(ToolBar), new PropertyMetadata(null));

        public static string GetIcon(DependencyObject element) => (string)element.GetValue(IconProperty);

        public static void SetIcon(DependencyObject element, string value) => element.SetValue(IconProperty, value);
    }
}
