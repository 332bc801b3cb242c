/*
 * Code-behind for a modal window derived from TranslationModal; its constructor loads the
 * XAML-defined content and the class adds no other behavior.
 */
namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using UnifiedUI.Controls;
    using WpfTranslationLibrary;

    /// <summary>
    /// Interaction logic for XPSDataMagnifiedWindowView.xaml
    /// </summary>
    public partial class XpsDataMagnifiedWindowView : TranslationModal
    {
        public XpsDataMagnifiedWindowView()
        {
            InitializeComponent();
        }
    }
}
