/*
 * Unit converter for square micrometres that displays "μm²", accepts superscript, digit and
 * spelled-out forms on input and defaults to 1.0.
 */
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Converters
{
    public class MicronSquaredConverter : SimpleUnitConverter
    {
        public override UnitInfo Unit => new UnitInfo("μm²", new List<string>
            {"μm²", "μm2", "um2", "um²", "micron²", "micron squared", "microns²", "microns squared",
                "micrometer²", "micrometer squared", "micrometers²", "micrometers squared"});

        public override double DefaultValue => 1.0;
    }
}
