using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Autofunctions;
using System;
using System.Collections.Generic;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Provides a list of all registered AutoFunctions.
    /// </summary>
    public class AutoFunctionsManager: IAutoFunctionsManager
    {
        /// <summary>
        /// Unique ID for automatic fine tuning of the focus parameters
        /// </summary>
        public static Guid AutoFocusGuid

        {
            // A new Guid is built on every call but always has the same value. Saved auto function
            // settings refer to these ids, so they must stay unchanged.
            get { return new Guid("{6C85400A-4D71-4F28-A0EF-372FE9377E2A}"); }
        }

        /// <summary>
        /// Unique ID for automatic fine tuning of brightness and contrast.
        /// </summary>
        public static Guid ACBGuid
        {
            get { return new Guid("{101601DC-9A31-48BE-9BD1-4BEFEC979C70}"); }
        }

        /// <summary>
        /// Unique ID for automatic fine tuning of the focus parameters
        /// </summary>
        public static Guid FinalAutoFocusGuid
        {
            // This id is different from AutoFocusGuid but runs the same focus routine, so both are
            // estimated with the auto focus time.
            get { return new Guid("{7F41D026-395F-49A8-8B98-19A4AE34CC1A}"); }
        }

        /// <summary>
        /// List with all registered AutoFunctions.
        /// </summary>
        public List<Autofunctions.IAutoFunction> AvailableAutoFunctions { get; } = new List<Autofunctions.IAutoFunction>()
        {
            new Autofunctions.AutoFunction(AutoFocusGuid, AutoFunctionType.AutoFocus, "Auto Focus", m => m.RunAutoFocus()),
            new Autofunctions.AutoFunction(ACBGuid, AutoFunctionType.AutoContrastBrightness, "Auto Contrast Brightess", m => m.RunAutoContrastBrightess()),
            new Autofunctions.AutoFunction(FinalAutoFocusGuid, AutoFunctionType.AutoFocus, "Final Auto Focus", m => m.RunAutoFocus())
        };
    }
}
