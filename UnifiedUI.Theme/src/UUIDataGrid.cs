using System.Windows.Controls;

namespace UnifiedUI.Controls
{
    /// <summary>
    /// The theme's data grid.
    /// </summary>
    public class UUIDataGrid : DataGrid
    {
    }
}
