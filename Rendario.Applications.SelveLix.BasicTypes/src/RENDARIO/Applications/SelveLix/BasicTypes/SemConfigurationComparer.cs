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
        /// Equal configurations may differ within tolerance or in naming, so one shared hash
        /// keeps Dictionary and HashSet use consistent with Equals.
        /// </summary>
        public int GetHashCode(ISemConfiguration sc)
        {
            return 0;
        }
    }
}
