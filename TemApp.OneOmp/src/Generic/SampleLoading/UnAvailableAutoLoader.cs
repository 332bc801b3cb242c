/*
 * Null-object IAutoloader for use where no autoloader exists. IsAvailable reports false, and every
 * other member except the events throws NotSupportedException, so callers must check IsAvailable
 * before use.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    public sealed class UnAvailableAutoLoader : IAutoloader
    {
        private const string NotAvailable = "Auto loader is not available";

        /// <summary>
        /// A single shared instance; the private constructor prevents any other.
        /// </summary>
        public static IAutoloader Instance { get; } = new UnAvailableAutoLoader();

        private UnAvailableAutoLoader() { }

        public bool IsAvailable => false;
        public bool IsLoadingAvailable(int index) { throw new NotSupportedException(NotAvailable); }
        /// <summary>
        /// Explicitly implemented, so these two members can be reached only through an IAutoloader
        /// reference.
        /// </summary>
        bool IAutoloader.IsInitializeAvailable { get { throw new NotSupportedException(NotAvailable); } }
        bool IAutoloader.IsCassetteExchangeInProgress { get { throw new NotSupportedException(NotAvailable); } }
        public double VibrationLevel { get { throw new NotSupportedException(NotAvailable); } }
        public bool VacuumTurboAutoOff
        {
            get { throw new NotSupportedException(NotAvailable); }
            set { throw new NotSupportedException(NotAvailable); }
        }
        public int NumberOfCassetteSlots { get { throw new NotSupportedException(NotAvailable); } }

        /// <summary>
        /// Events start with empty handlers and are never raised here, so subscribing is harmless
        /// and the event fields are never null.
        /// </summary>
        public event EventHandler<Rendario.EventArgs<AutoloaderState>> StateChanged = (_, __) => { };
        public event EventHandler<Rendario.EventArgs<int>> LoadingCartridgeStarted = (_, __) => { };
        public event EventHandler<EventArgs> LoadingCartridgeFinished = (_, __) => { };
        public event EventHandler<Rendario.EventArgs<int>> UnloadingCartridgeStarted = (_ ,__) => { };
        public event EventHandler<EventArgs> UnloadingCartridgeFinished = (_, __) => { };
        public event EventHandler<Rendario.EventArgs<bool>> CassetteInDockerChanged = (_, __) => { };
        public event EventHandler<Rendario.EventArgs<bool>> VacuumTurboChanged = (_, __) => { };
        public void LoadCartridge(int index) { throw new NotSupportedException(NotAvailable); }
        public void UnloadCartridge() { throw new NotSupportedException(NotAvailable); }
        public int GetStageCartridgeOriginSlot() { throw new NotSupportedException(NotAvailable); }
        public AutoloaderCassetteSlotState GetSlotState(int index) { throw new NotSupportedException(NotAvailable); }
        public AutoloaderState GetState() { throw new NotSupportedException(NotAvailable); }
        public bool IsCasseteInDocker() { throw new NotSupportedException(NotAvailable); }
        public string GetSlotDescription(int index) { throw new NotSupportedException(NotAvailable); }
    }
}
