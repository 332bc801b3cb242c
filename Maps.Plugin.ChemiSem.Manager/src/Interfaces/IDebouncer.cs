/*
 * Declares one method that takes an action and an interval defaulting to 100.
 */
using System;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IDebouncer
    {
        void Debounce(Action action, double interval = 100);
    }
}
