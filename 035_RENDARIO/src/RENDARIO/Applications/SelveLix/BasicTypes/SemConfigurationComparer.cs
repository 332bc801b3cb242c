using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class SemConfigurationComparer : IEqualityComparer<ISemConfiguration>
    {
        public bool Equals(ISemConfiguration x, ISemConfiguration y)
        {
            return x.IsIdenticalTo(y);
        }

        /// <summary>
        /// Equal configurations must share these three fields for Dictionary and HashSet use to
        /// work; XOR means swapped equal values give the same hash.
        /// </summary>
        public int GetHashCode(ISemConfiguration sc)
        {
            return sc.BeamVoltageKV.GetHashCode() ^ sc.SemType.GetHashCode() ^ sc.XrayDetector.GetHashCode();
        }
    }
}
