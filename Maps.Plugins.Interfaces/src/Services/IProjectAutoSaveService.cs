/*
 * Suspend request takes a text reason and returns an IDisposable.
 */
using System;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces.Services;

public interface IProjectAutoSaveService
{
    IDisposable SuspendProjectAutoSave(string descriptionWhy);
}
