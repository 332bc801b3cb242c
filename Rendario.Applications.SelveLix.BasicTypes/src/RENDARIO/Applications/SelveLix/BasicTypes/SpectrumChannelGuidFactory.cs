using System;
using System.Linq;
using System.Security.Cryptography;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    /// <summary>
    /// Provides guid factories from different things
    ///
    /// This data type is exposed in the BasicTypes assembly because a certain pipeline
    /// requires this
    /// </summary>
    public class SpectrumChannelGuidFactory
    {
        public static Guid CreateGuidFromContents(ISpectrum o)
        {
            if (o == null || o.ChannelCounts == null || o.ChannelCounts.Count == 0)
                return Guid.Empty;

            using (var md5 = MD5.Create())
            {
                // MD5 gives exactly 16 bytes, which is exactly what the Guid constructor needs.
                // Identical channel counts always produce the same Guid.
                return new Guid(md5.ComputeHash(Meltetra.Utils.ConvertHelper.GetByteArrayFromIntArray(o.ChannelCounts)));
            }
        }

        public static string CreateGuidChemistry(Mineral mineral)
        {
            // Components are ordered by atomic number so that the string does not depend on their
            // input order, for example "Si46.7,O53.3".
            return string.Join(",", mineral.ListComponents.OrderBy(c => QSPeriodicTable.GetElement(c.ElementSymbol).AtomicNumber)
                .Select(c => $"{c.ElementSymbol}{c.Percentage.Value}"));
        }
    }
}
