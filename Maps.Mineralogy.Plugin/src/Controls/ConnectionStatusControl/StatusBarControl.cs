/*
 * Wraps a WPF Control as a status bar entry and reports the mineralogy plugin's id as its owner.
 */
using System;
using Maps.Plugins.Interfaces.Controls;
using System.Windows.Controls;
using Maps.Mineralogy.Plugin.Plugin;

namespace Maps.Mineralogy.Plugin.Controls.ConnectionStatusControl
{
	public class StatusBarControl : IStatusBarControl
	{
		public Guid PluginGuid => MineralogyPlugin.PluginId;
		public StatusBarControl(Control control)
		{
			this.control = control;
		}
		public Control Control => control;

		private Control control;
	}
}
