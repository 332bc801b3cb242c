/*
 * Null-object IAutoLoaderBufferCycle: IsAvailable is false and every other member throws
 * AutoloaderException. This differs from UnAvailableAutoLoader, which throws
 * NotSupportedException, so callers catching AutoloaderException will also catch these.
 */
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    public sealed class UnAvailableAutoLoaderBufferCycle: IAutoLoaderBufferCycle
    {
        private const string AutoLoaderBufferCycleNotAvailableMessage = "Auto loader buffer cycle is not available.";

        public bool IsAvailable => false;

        private UnAvailableAutoLoaderBufferCycle() { }

        /// <summary>
        /// A single shared instance, created through the private constructor.
        /// </summary>
        public static IAutoLoaderBufferCycle Instance { get; } = new UnAvailableAutoLoaderBufferCycle();

        public void Run()
        {
            throw new AutoloaderException(AutoLoaderBufferCycleNotAvailableMessage);
        }

        public void RunAsync()
        {
            throw new AutoloaderException(AutoLoaderBufferCycleNotAvailableMessage);
        }

        public bool ThreadIsRunning
        {
            get { throw new AutoloaderException(AutoLoaderBufferCycleNotAvailableMessage); }
        }

        public void CancelWait()
        { throw new AutoloaderException(AutoLoaderBufferCycleNotAvailableMessage); }

        public double TurboPumpRollOutDelay
        {
            get { throw new AutoloaderException(AutoLoaderBufferCycleNotAvailableMessage); }
            set { throw new AutoloaderException(AutoLoaderBufferCycleNotAvailableMessage); }
        }
    }
}
