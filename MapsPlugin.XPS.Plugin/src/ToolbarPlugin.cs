/*
 * Carries a toolbar control and the GUID of its owning plugin for the host toolbar; both are set
 * by object initializer.
 */
using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;

namespace MapsPlugin.XPS.Plugin
{
	public class ToolbarPlugin : IToolbarControl
	{
		public Control Control { get; set; }

		public Guid PluginGuid { get; set; }
	}
}
