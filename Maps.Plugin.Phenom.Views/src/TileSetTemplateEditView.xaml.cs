/*
 * Code-behind deriving from Plugins.Views.UserControlBase that adds no members; its constructor
 * just instantiates the XAML content through InitializeComponent.
 */
using UnifiedUI.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaktionslogik für TileSetTemplateEditView.xaml
    /// </summary>
    public partial class TileSetTemplateEditView : Plugins.Views.UserControlBase
    {
        public TileSetTemplateEditView()
        {
            InitializeComponent();
        }
    }

}
