// Stand-in for the Flucam (fluorescent screen camera) driver handle. No Flucam driver is
// installed on this machine, so no handle is ever given out.
using System;

namespace Rendario.Applications.Common.Omp.Interface
{
    public sealed class ManagedFlucamHandle : IDisposable
    {
        private ManagedFlucamHandle()
        {
        }

        /// <summary>
        /// A handle to the Flucam driver, or null when the driver is not there.
        /// </summary>
        public static ManagedFlucamHandle GetHandle() => null;

        public void Dispose()
        {
        }
    }
}
