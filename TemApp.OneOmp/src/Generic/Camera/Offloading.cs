/*
 * Holds the offloading handler registered through the IOffloading interface, so other code can
 * read it from OffloadingHandler afterwards.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.Generic.Camera
{
    /// <summary>
    /// Offloading class supporting the COM interface IOffloading.
    /// </summary>
    public sealed class Offloading : IOffloading
    {
        public IOffloadingHandler OffloadingHandler { get; private set; }

        void IOffloading.RegisterOffloadingHandler(IOffloadingHandler offloadingHandler)
        {
            // Each call replaces any handler stored by an earlier call.
            OffloadingHandler = offloadingHandler.ThrowWhenNull(nameof(offloadingHandler));
        }
    }
}
