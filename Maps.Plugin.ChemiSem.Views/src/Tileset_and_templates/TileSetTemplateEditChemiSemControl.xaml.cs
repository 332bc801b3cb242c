/*
 * Code-behind for the ChemiSem tile set template editor; its constructor only loads the content
 * declared in XAML.
 */
namespace Maps.Plugin.ChemiSem.Views.Tileset_and_templates
{
    /// <summary>
    /// Interaction logic for TileSetTemplateEditChemiSemControl.xaml
    /// </summary>
    public partial class TileSetTemplateEditChemiSemControl
    {
        public TileSetTemplateEditChemiSemControl()
        {
            InitializeComponent();
        }
    }
}
