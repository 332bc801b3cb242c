using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces.Controls
{

    /// <summary>
    /// Tab on the settings page.
    /// </summary>
    public interface ISettingsTabControl : IControl
    {
        string Header { get; }

        /// <summary>
        /// Whether the current input is valid.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Needs to be true to call apply or to reset.
        /// </summary>
        bool IsDirty { get; }

        event EventHandler AreSettingsChanged;

        /// <summary>
        /// Returns one result entry per applied setting.
        /// </summary>
        IList<ApplySettingsResult> Apply();

        void ImportSettings();

        void RefreshSettings();
    }
}
