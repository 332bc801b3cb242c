/*
 * Declares one place a sample can sit, specialised as ICassetteSlot and IStageSlot, with its
 * state, current sample and transfer support. CanTransfer answers as a Result, and
 * CanTransferChanged reports a new one. StartTransfer takes an optional timeout and returns a
 * Result, while IsTransferring and TransferTask, a Task of Result, expose a running transfer.
 * TransferStarted passes the slot and TransferFinished a Result.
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

namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    public interface ISlot
    {
        event Action<SampleLoaderEventArgs<ISlot, SampleLoaderSlotState>> StateChanged;
        event Action<SampleLoaderEventArgs<ISlot, Result>> CanTransferChanged;
        event Action<ISlot> TransferStarted;
        event Action<SampleLoaderEventArgs<ISlot, Result>> TransferFinished;
        string Id { get; }
        string Name { get; }
        bool Available { get; }
        SampleLoaderSlotState State { get; }
        ISample Sample { get; }
        Result CanTransfer { get; }
        bool IsTransferring { get; }
        Task<Result> TransferTask { get; }
        Result StartTransfer(TimeSpan? timeout);
    }
}
