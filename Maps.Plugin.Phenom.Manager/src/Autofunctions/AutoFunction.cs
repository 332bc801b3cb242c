/*
 * Immutable description of an auto function: its identity, type and display name, plus the action
 * that performs it on a Phenom microscope manager.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugin.Phenom.Manager.Autofunctions
{
    public class AutoFunction : IAutoFunction
    {
        public AutoFunctionType Type { get; }

        public Guid Guid { get; }

        public string DisplayName { get; }

        /// <summary>
        /// Stored as given, and callers run it by passing the manager.
        /// </summary>
        public Action<IPhenomMicroscopeManager> AutoFunctionAction { get; }

        public IList<AutoFunctionMode> AllowedModes { get; }

        public AutoFunction(Guid guid, AutoFunctionType type, string name, Action<IPhenomMicroscopeManager> action)
        {
            Guid = guid;
            Type = type;
            DisplayName = name;
            AutoFunctionAction = action;
        }
    }
}
