/*
 * Manages tile set templates: a settable ActivateTemplate, and creation from a tile layer, with or
 * without a name, or from a plugin Guid. It also copies a layer into a template, lists templates
 * per layer, and adds or removes templates. TemplateAdded, TemplateRemoved and TemplatesChanged
 * are the matching events.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services;

public interface ITileSetTemplatesService
{
    ITileSetTemplate ActivateTemplate { get; set; }

    ITileSetTemplate CreateTemplateFromTileLayer(string templateName, ITileLayer tileLayer);

    ITileSetTemplate CreateTemplateFromTileLayer(ITileLayer tileLayer);

    ITileSetTemplate CreateTemplate(Guid pluginGuid);

    void CopyTileLayerToTemplate(ITileLayer tileLayer, ITileSetTemplate template);

    IEnumerable<ITileSetTemplate> GetTemplatesForLayer(ITileLayer tileLayer);

    void AddTemplate(ITileSetTemplate template);

    void RemoveTemplate(ITileSetTemplate template);

    IEnumerable<ITileSetTemplate> Templates { get; }

    event EventHandler TemplatesChanged;

    event EventHandler<EventArgs<ITileSetTemplate>> TemplateAdded;

    event EventHandler<EventArgs<ITileSetTemplate>> TemplateRemoved;
}
