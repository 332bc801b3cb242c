/*
 * Unit converter for micrometres that displays "μm", accepts several spellings on input and
 * defaults to 1.0.
 */
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Converters
{
    public class MicronConverter : SimpleUnitConverter
    {       
        public override UnitInfo Unit => new UnitInfo("μm",
            new List<string> {"μm", "um", "micron", "microns", "micrometer", "micrometers"});

        public override double DefaultValue => 1.0;
    }
}
