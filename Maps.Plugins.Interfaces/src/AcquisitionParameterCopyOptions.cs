/*
 * Holds three switches, for focus, stig and position, that a copy of acquisition parameters can
 * ignore; Default sets all three false, so nothing is ignored.
 */
namespace  Maps.Plugins.Interfaces
{
    public struct AcquisitionParameterCopyOptions
    {
        public static AcquisitionParameterCopyOptions Default
        {
            get
            {
                return new AcquisitionParameterCopyOptions { IgnoreFocus = false, IgnoreStig = false, IgnorePosition = false };
            }
        }

        public bool IgnoreFocus { get; set; }
        public bool IgnoreStig { get; set; }
        public bool IgnorePosition { get; set; }
    };
}
