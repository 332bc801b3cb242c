/*
 * Declares one event that passes a MonochromatorState to its subscribers.
 */
using System;
using Rendario.Applications.Common.Omp.Interface.Types;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IMonochromatorEvents
    {
        event Action<MonochromatorState> StateChanged;
    }
}
