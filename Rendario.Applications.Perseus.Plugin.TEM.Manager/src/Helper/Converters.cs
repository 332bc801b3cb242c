using System;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper
{
    /// <summary>
    /// Template modes are kept as text (TEM, EFTEM, STEM); text that names no mode gives Unknown.
    /// </summary>
    public static class InstrumentModeConverter
    {
        public static InstrumentMode StringToInstrumentMode(this string mode)
        {
            return Enum.TryParse(mode, true, out InstrumentMode instrumentMode) ? instrumentMode : InstrumentMode.Unknown;
        }

        public static string InstrumentModeToString(this InstrumentMode mode)
        {
            return mode.GetEnumDescription();
        }
    }

    /// <summary>
    /// Preset keys of the tomography application name the preset type; an unknown key gives None.
    /// </summary>
    public static class PresetTypeConverter
    {
        public static PresetType ConvertFromString(string presetKey)
        {
            return Enum.TryParse(presetKey, true, out PresetType presetType) ? presetType : PresetType.None;
        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The Description attribute of the enum value, else its name.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
            return description?.Description ?? value.ToString();
        }
    }

    public static class AppSettingsExtensions
    {
        /// <summary>
        /// The enum value of the setting, or the fallback when the setting is missing or names no
        /// value.
        /// </summary>
        public static T GetFromAppSettingsWithFallback<T>(this AppSettingsSection appSettings, string key, T fallback) where T : struct
        {
            var setting = appSettings?.Settings[key]?.Value;
            return Enum.TryParse(setting, true, out T value) ? value : fallback;
        }
    }

    public static class PluginTypeConversions
    {
        /// <summary>
        /// Template tile layers already carry the base angle type.
        /// </summary>
        public static Angle ToBaseType(Angle angle) => angle;
    }
}
