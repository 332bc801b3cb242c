/*
 * Transfer notifications: start, finish with its Result, and changes of the transfer permission
 * and the progress text.
 */
using TemApp.Core.Utilities.Tasks;
using System;
namespace TemApp.OneOmp.Interfaces.SampleLoading
{
    public interface ITransferActionEvents
    {
        event Action<Result> CanTransferChanged;
        event Action TransferStarted;
        event Action<Result> TransferFinished;
        event Action<string> TransferProgressDescriptionChanged;
    }
}
