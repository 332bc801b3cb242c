/*
 * Code-behind for the add-range view; its constructor just loads the XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.AddBseSearchRange
{
	[ExcludeFromCodeCoverage]
	public partial class AddBseSearchRangeView : UserControl
	{
		public AddBseSearchRangeView()
		{
			InitializeComponent();
		}
	}
}
