using System;

namespace Welteren.Utils.Common
{
    public partial class ObjectSizeCalculator : IObjectSizeCalculator
    {
        /// <summary>
        /// Partial class; only the string overhead is declared here.
        /// </summary>
        public ObjectSizeCalculator()
        {
        }

        // current CLR object model (3.0? 3.5? 4.0?) uses System.String
        // object overhead is 4 bytes for 32 bit CLR, 8 bytes for 64 bit
        // http://www.microsoft.com/whdc/system/platform/server/64bitperf.MSPX
        private static readonly long StringMemoryOverhead = Environment.Is64BitProcess ? 26 : 14;
    }
}
