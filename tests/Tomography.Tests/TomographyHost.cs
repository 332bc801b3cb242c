/*
 * Serves the Tomography plug-in's service requests: the microscope from an instance table, and
 * every other type from a Moq mock created on first request and cached by type. A test therefore
 * calls Of<T> to configure or verify the very mock the plug-in received. The constructor wires the
 * template, dispatcher, translation, dialog and layer mocks onto the public lists, so tests can
 * read back what the plug-in produced. Add, LayersNow and Delete share a lock on Layers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Host;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Contents;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
using Maps.Plugins.Interfaces.Services.NotificationsService;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;

namespace Tomography.Tests
{
    /// <summary>
    /// The host services the Tomography plug-in asks for: the stand-in host's TEM microscope, and
    /// mocks that keep templates and layers, run dispatched work at once and answer dialogs Yes.
    /// </summary>
    internal class TomographyHost : IServiceLocator
    {
        /// <summary>
        /// Explicit instances, checked before any mock; the constructor puts only the microscope
        /// here.
        /// </summary>
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        /// <summary>
        /// One mock per requested type, stored untyped so mocks of different types share one
        /// dictionary.
        /// </summary>
        private readonly Dictionary<Type, Mock> mocks = new Dictionary<Type, Mock>();

        public readonly List<ITileSetTemplate> Templates = new List<ITileSetTemplate>();
        public readonly List<ILayer> Layers = new List<ILayer>();
        public readonly List<string> Dialogs = new List<string>();

        public TomographyHost(ITemMicroscopeManager microscope = null)
        {
            services[typeof(ITemMicroscopeManager)] = microscope ?? new TemMicroscope();

            var templates = Of<ITileSetTemplatesService>();
            templates.SetupGet(t => t.Templates).Returns(Templates);
            // Each call builds a new template with no mode or parameters; it joins Templates only
            // through AddTemplate.
            templates.Setup(t => t.CreateTemplate(It.IsAny<Guid>())).Returns(() => Template(null, null, PresetType.None));
            templates.Setup(t => t.AddTemplate(It.IsAny<ITileSetTemplate>())).Callback<ITileSetTemplate>(Templates.Add);
            templates.Setup(t => t.RemoveTemplate(It.IsAny<ITileSetTemplate>())).Callback<ITileSetTemplate>(t => Templates.Remove(t));

            // Dispatched delegates run at once on the calling thread, so their effects are visible
            // when Invoke returns; an exception they throw comes back wrapped by DynamicInvoke.
            Of<IDispatcherService>().Setup(d => d.Invoke(It.IsAny<Delegate>(), It.IsAny<object[]>())).Callback<Delegate, object[]>((m, a) => m.DynamicInvoke(a));
            // Arguments are ignored and the key comes back unchanged, so any text the plug-in
            // translates through this mock is the key itself.
            Of<ITranslationService>().Setup(t => t.Translate(It.IsAny<string>(), It.IsAny<object[]>())).Returns<string, object[]>((uid, args) => uid);
            // The pipeline mock is created once, here, so every OpenPipeline call returns the same
            // object; the progress dialog below works the same way.
            Of<INotificationsService>().Setup(n => n.OpenPipeline(It.IsAny<string>())).Returns(new Mock<INotificationPipeline>().Object);

            var dialogs = Of<IDialogFactoryService>();
            dialogs.Setup(d => d.CreateSimpleMessageBoxDialog(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<ButtonPreset>(), It.IsAny<DialogIcon>()))
                .Returns<string, string, ButtonPreset, DialogIcon>((title, message, b, i) => Dialog(title));
            dialogs.Setup(d => d.CreateSimpleMessageBoxDialog(It.IsAny<string>(), It.IsAny<ButtonPreset>(), It.IsAny<DialogIcon>(), It.IsAny<string>(), It.IsAny<object[]>()))
                .Returns<string, ButtonPreset, DialogIcon, string, object[]>((title, b, i, message, args) => Dialog(title));
            dialogs.Setup(d => d.CreateProgressDialog(It.IsAny<string>(), It.IsAny<string>())).Returns(new Mock<IProgressDialogViewModel<IProgressContentViewModel>>().Object);

            var layers = Of<ILayersManagerService>();
            // A factory lambda gives each call a fresh snapshot rather than the live list another
            // thread may be changing.
            layers.Setup(l => l.GetAllLayers()).Returns(() => LayersNow());
            layers.Setup(l => l.DeleteLayer(It.IsAny<ILayer>())).Callback<ILayer>(Delete);
            layers.Setup(l => l.CreateLayerGroup(It.IsAny<string>(), It.IsAny<ILayerGroup>(), It.IsAny<bool>(), It.IsAny<LayerGroupCallback>()))
                .Returns<string, ILayerGroup, bool, LayerGroupCallback>((name, parent, hidden, callback) =>
                {
                    // The hidden flag is ignored; the callback receives the group before the
                    // method returns.
                    var group = Add<ILayerGroup>(name, parent);
                    callback?.Invoke(group);
                    return group;
                });
            layers.Setup(l => l.CreateAnnotationLayer(It.IsAny<string>(), It.IsAny<ILayerGroup>(), It.IsAny<Position>(), It.IsAny<Angle>(), It.IsAny<Length>(), It.IsAny<Length>(),
                    It.IsAny<IAnnotationManager>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>()))
                .Returns<string, ILayerGroup, Position, Angle, Length, Length, IAnnotationManager, bool, bool, bool, bool>((name, parent, position, r, w, h, m, a, b, c, d) =>
                {
                    // Only the position is kept, as Origin; rotation, sizes, manager and flags are
                    // dropped.
                    var layer = Add<IAnnotationLayer>(name, parent);
                    layer.Origin = position;
                    return layer;
                });
        }

        public Mock<T> Of<T>() where T : class
        {
            if (!mocks.TryGetValue(typeof(T), out var mock))
            {
                // DefaultValue.Mock makes unset members that return interfaces hand back nested
                // mocks instead of null.
                mock = new Mock<T> { DefaultValue = DefaultValue.Mock };
                mocks[typeof(T)] = mock;
            }

            // The cast holds because each entry was stored under its own type argument.
            return (Mock<T>)mock;
        }

        /// <summary>
        /// Every request gets an object: either the registered instance or the mock's object.
        /// </summary>
        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out var service) ? (T)service : Of<T>().Object;

        public IEnumerable<T> GetServices<T>() where T : class => new[] { GetService<T>() };

        /// <summary>
        /// A template of the TEM plug-in with a tile of the given width and height in metres.
        /// </summary>
        public ITileSetTemplate Template(string mode, ITemAcquisitionParameters parameters, PresetType presetType, double tileWidth = 4e-6, double tileHeight = 4e-6)
        {
            var tileLayer = new Mock<ITileLayer>();
            // SetupAllProperties comes before the TileHfw assignment so the value is kept; TileVfw
            // and ScanRotation are fixed getters. With the defaults both sides are 4 µm.
            tileLayer.SetupAllProperties();
            tileLayer.Object.TileHfw = Length.FromMeters(tileWidth);
            tileLayer.SetupGet(t => t.TileVfw).Returns(Length.FromMeters(tileHeight));
            tileLayer.SetupGet(t => t.ScanRotation).Returns(Angle.FromDegrees(0));
            var template = new Mock<ITileSetTemplate>();
            template.SetupAllProperties();
            template.SetupGet(t => t.Guid).Returns(Guid.NewGuid());
            template.SetupGet(t => t.TileLayer).Returns(tileLayer.Object);
            template.Object.Mode = mode;
            template.Object.PluginParametersObject = parameters;
            // The preset type is applied only when the parameters implement IPresetParameters;
            // otherwise, including for null parameters, it is ignored.
            if (parameters is IPresetParameters preset)
            {
                preset.PresetType = presetType;
            }

            return template.Object;
        }

        public T Add<T>(string name, ILayerGroup parent = null) where T : class, ILayerGroup
        {
            var layer = new Mock<T> { DefaultValue = DefaultValue.Mock };
            layer.SetupAllProperties();
            layer.SetupGet(l => l.Guid).Returns(Guid.NewGuid());
            // Real lists for the children and, below, for the vector graphics let code add to them
            // and read back what it added.
            layer.SetupGet(l => l.Layers).Returns(new List<ILayer>());
            if (typeof(T) == typeof(IAnnotationLayer))
            {
                // The double cast goes through the untyped Mock because Mock<T> does not convert
                // directly; it is reached only when T is IAnnotationLayer.
                var annotation = (Mock<IAnnotationLayer>)(Mock)layer;
                annotation.SetupGet(l => l.VectorGraphics).Returns(new List<Maps.Plugins.Interfaces.VectorGraphics.VectorGraphicsObject>());
            }

            layer.Object.DisplayName = name;
            // The layer is added to the flat list and to its parent's children under the same lock
            // that LayersNow and Delete take.
            lock (Layers)
            {
                Layers.Add(layer.Object);
                parent?.Layers.Add(layer.Object);
            }

            return layer.Object;
        }

        /// <summary>
        /// The layers as they are now, while a timer thread may be adding some.
        /// </summary>
        public List<ILayer> LayersNow()
        {
            lock (Layers)
            {
                // The copy is made under the lock so callers can enumerate it without holding it.
                return Layers.ToList();
            }
        }

        private void Delete(ILayer layer)
        {
            lock (Layers)
            {
                // Because Layers is flat, the loop also removes the layer from the children of
                // every group still listed; removing a layer that is not present has no effect.
                Layers.Remove(layer);
                foreach (var group in Layers.OfType<ILayerGroup>())
                {
                    group.Layers.Remove(layer);
                }
            }
        }

        private IMessageBoxDialogViewModel<ISimpleMessageContentViewModel> Dialog(string title)
        {
            Dialogs.Add(title);
            var dialog = new Mock<IMessageBoxDialogViewModel<ISimpleMessageContentViewModel>>();
            // Every message box answers Yes, so each confirmation the plug-in asks for is
            // accepted.
            dialog.SetupGet(d => d.Result).Returns(Result.Yes);
            return dialog.Object;
        }
    }
}
