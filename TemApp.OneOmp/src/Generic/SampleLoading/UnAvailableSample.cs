/*
 * Null-object ISample whose text members are empty and which is never in a cassette or on the
 * stage.
 */
using System;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    public sealed class UnAvailableSample : ISample
    {
        public static ISample Instance { get; } = new UnAvailableSample();

        private UnAvailableSample() { }

        public string Id => string.Empty;
        /// <summary>
        /// The setter discards writes, so Description always reads empty and DescriptionChanged is
        /// never raised.
        /// </summary>
        public string Description { get { return string.Empty; } set {} }
        public string SlotId => string.Empty;
        public bool IsInCassetteOrOnStage => false;
        public event Action<SampleLoaderEventArgs<ISample, string>> DescriptionChanged = _ => { };
    }
}
