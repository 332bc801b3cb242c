/*
 * Contract for an autoloader that moves cartridges between indexed cassette slots and the stage.
 * LoadCartridge takes a slot index, which IsLoadingAvailable can check first. UnloadCartridge
 * takes no index, and GetStageCartridgeOriginSlot reports the slot linked to the cartridge on the
 * stage. Events report state changes, the start of loading and unloading with an int, their end
 * without data, and docker cassette presence and vacuum turbo changes as bools. Slot indices are
 * read against NumberOfCassetteSlots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IAutoloader
    {
        event EventHandler<EventArgs<AutoloaderState>> StateChanged;
        event EventHandler<EventArgs<int>> LoadingCartridgeStarted;
        event EventHandler<EventArgs> LoadingCartridgeFinished;
        event EventHandler<EventArgs<int>> UnloadingCartridgeStarted;
        event EventHandler<EventArgs> UnloadingCartridgeFinished;
        event EventHandler<EventArgs<bool>> CassetteInDockerChanged;
        event EventHandler<EventArgs<bool>> VacuumTurboChanged;
        bool IsAvailable { get; }
        bool IsLoadingAvailable(int index);
        void LoadCartridge(int index);
        void UnloadCartridge();
        int GetStageCartridgeOriginSlot();
        int NumberOfCassetteSlots { get; }
        AutoloaderCassetteSlotState GetSlotState(int index);
        AutoloaderState GetState();
        bool IsCasseteInDocker();
        string GetSlotDescription(int index);
        bool VacuumTurboAutoOff { get; set; }
        double VibrationLevel { get; }
        bool IsInitializeAvailable { get; }
        bool IsCassetteExchangeInProgress { get; }
    }
}
