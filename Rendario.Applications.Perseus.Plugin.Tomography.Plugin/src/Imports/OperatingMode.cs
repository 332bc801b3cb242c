/*
 * Microscope operating modes held by a batch position, each with a matching description attribute.
 */
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public enum OperatingMode
    {
        [Description("Tem")]
        Tem,
        [Description("Eftem")]
        Eftem,
        [Description("Stem")]
        Stem
    }
}
