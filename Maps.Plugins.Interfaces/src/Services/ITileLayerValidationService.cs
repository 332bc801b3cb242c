/*
 * Validation errors looked up per tileset Guid, plus a ValidationChanged event.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Interfaces.Services;

public interface ITileLayerValidationService
{

    List<IValidationError> GetErrors(Guid tilesetGuid);

    event EventHandler ValidationChanged;
}
