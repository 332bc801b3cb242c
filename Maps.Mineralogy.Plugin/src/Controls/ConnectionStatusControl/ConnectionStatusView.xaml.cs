/*
 * Code-behind for the connection status view; its constructor only loads the XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.ConnectionStatusControl
{
	[ExcludeFromCodeCoverage]
	public partial class ConnectionStatusView : UserControl
	{
		public ConnectionStatusView()
		{
			InitializeComponent();
		}
	}
}  
