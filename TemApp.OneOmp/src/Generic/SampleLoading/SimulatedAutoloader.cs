using System;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    /// <summary>
    /// The auto loader of an application that runs in simulation: a docked cassette of full slots,
    /// one of which can be on the stage at a time.
    /// </summary>
    public sealed class SimulatedAutoloader : IAutoloader
    {
        private const int SlotCount = 12;
        private readonly AutoloaderCassetteSlotState[] slots = new AutoloaderCassetteSlotState[SlotCount];
        private readonly bool cassetteInDocker;
        /// <summary>
        /// -1 means the stage holds no cartridge; otherwise it is the slot the stage cartridge came
        /// from.
        /// </summary>
        private int stageCartridgeOriginSlot = -1;

        public SimulatedAutoloader(bool cassetteInDocker)
        {
            this.cassetteInDocker = cassetteInDocker;
            for (var i = 0; i < SlotCount; i++)
                slots[i] = cassetteInDocker ? AutoloaderCassetteSlotState.Full : AutoloaderCassetteSlotState.NotPresent;
        }

        public bool IsAvailable => true;
        public bool IsInitializeAvailable => true;
        public bool IsCassetteExchangeInProgress => false;
        public double VibrationLevel => 0;
        public bool VacuumTurboAutoOff { get; set; }
        public int NumberOfCassetteSlots => SlotCount;

        public event EventHandler<Rendario.EventArgs<AutoloaderState>> StateChanged;
        public event EventHandler<Rendario.EventArgs<int>> LoadingCartridgeStarted;
        public event EventHandler<EventArgs> LoadingCartridgeFinished;
        public event EventHandler<Rendario.EventArgs<int>> UnloadingCartridgeStarted;
        public event EventHandler<EventArgs> UnloadingCartridgeFinished;
        /// <summary>
        /// Given an empty handler, these two can be raised without a null check.
        /// </summary>
        public event EventHandler<Rendario.EventArgs<bool>> CassetteInDockerChanged = (_, __) => { };
        public event EventHandler<Rendario.EventArgs<bool>> VacuumTurboChanged = (_, __) => { };

        /// <summary>
        /// Needs an empty stage and a Full slot; GetSlotState throws for an index outside 0 to 11.
        /// </summary>
        public bool IsLoadingAvailable(int index) => stageCartridgeOriginSlot < 0 && GetSlotState(index) == AutoloaderCassetteSlotState.Full;

        public void LoadCartridge(int index)
        {
            if (!IsLoadingAvailable(index)) throw new InvalidOperationException($"Slot {index} cannot be loaded.");
            LoadingCartridgeStarted?.Invoke(this, new Rendario.EventArgs<int>(index));
            // The source slot reads Empty while its cartridge is on the stage; unload sets it back
            // to Full.
            slots[index] = AutoloaderCassetteSlotState.Empty;
            stageCartridgeOriginSlot = index;
            LoadingCartridgeFinished?.Invoke(this, EventArgs.Empty);
            // All events are raised synchronously before the call returns, and the state reported
            // last is GoodForUnload.
            StateChanged?.Invoke(this, new Rendario.EventArgs<AutoloaderState>(GetState()));
        }

        public void UnloadCartridge()
        {
            if (stageCartridgeOriginSlot < 0) throw new InvalidOperationException("No cartridge on the stage.");
            UnloadingCartridgeStarted?.Invoke(this, new Rendario.EventArgs<int>(stageCartridgeOriginSlot));
            slots[stageCartridgeOriginSlot] = AutoloaderCassetteSlotState.Full;
            stageCartridgeOriginSlot = -1;
            UnloadingCartridgeFinished?.Invoke(this, EventArgs.Empty);
            StateChanged?.Invoke(this, new Rendario.EventArgs<AutoloaderState>(GetState()));
        }

        public int GetStageCartridgeOriginSlot() => stageCartridgeOriginSlot;

        public AutoloaderCassetteSlotState GetSlotState(int index) =>
            index >= 0 && index < SlotCount ? slots[index] : throw new ArgumentOutOfRangeException(nameof(index), index, null);

        public AutoloaderState GetState() => stageCartridgeOriginSlot < 0 ? AutoloaderState.GoodForLoad : AutoloaderState.GoodForUnload;

        public bool IsCasseteInDocker() => cassetteInDocker;

        /// <summary>
        /// Descriptions are one-based: index 0 gives "Slot 1".
        /// </summary>
        public string GetSlotDescription(int index) => $"Slot {index + 1}";
    }
}
