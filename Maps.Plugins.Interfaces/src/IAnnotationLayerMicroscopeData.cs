/*
 * Read-write record of the microscope context tied to an annotation. It holds the plugin Guid, the
 * computer name, the microscope model and version, the application version and an optional focus
 * length.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IAnnotationLayerMicroscopeData
    {
        Guid PluginGuid
        {
            get;
            set;
        }

        string ComputerName
        {
            get;
            set;
        }

        string MicroscopeModel
        {
            get;
            set;
        }

        Version MicroscopeVersion
        {
            get;
            set;
        }

        Version ApplicationVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so an annotation can carry microscope data without any focus value.
        /// </summary>
        Length? Focus
        {
            get;
            set;
        }
    }
}
