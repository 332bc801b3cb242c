// Stand-in for the Maps host application (not in this tree): finds the plug-in factories with MEF
// in the plug-ins' build output folders (or the folders given as arguments), hands each the host's
// service locator, calls Initialize, reports what each plug-in did, and closes them.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Maps.Common.Services;
using Maps.Licensing;
using Maps.Licensing.Interfaces;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Serilog.Events;

namespace Maps.Host
{
    internal static class Program
    {
        private static readonly string[] PluginProjects =
        {
            "Maps.Mineralogy.Plugin", "Maps.Plugin.ChemiSem.Plugin", "Maps.Plugin.Phenom.Plugin",
            "MapsPlugin.XPS.Plugin", "Plugin.Cryo", "Rendario.Applications.Perseus.Plugin.Tomography.Plugin"
        };

        private static readonly List<string> Folders = new List<string>();

        private static int Main(string[] args)
        {
            Folders.AddRange(args.Length > 0 ? args.Select(Path.GetFullPath) : DefaultFolders());
            AppDomain.CurrentDomain.AssemblyResolve += ResolveFromPluginFolders;
            NativeLibraries.LoadOpenCvWithOwnSymbols(Folders.Prepend(AppDomain.CurrentDomain.BaseDirectory).ToArray());

            var logFolder = Path.Combine(Path.GetTempPath(), "Maps.Host", "Logs");
            var logging = new MixedLoggingService(new HostLogConfigurator(logFolder));
            Log.Service = logging;
            var licenseService = new LicenseService(logging);
            Console.WriteLine("Licence: " + (licenseService.IsValid ? "valid" : "not valid (" + licenseService.NotValidErrorMessage + ")"));
            Console.WriteLine("Logs: " + logFolder);
            var projectFolder = Path.Combine(Path.GetTempPath(), "Maps.Host", "Project");
            Console.WriteLine("Project: " + projectFolder);

            var catalog = new AggregateCatalog();
            foreach (var folder in Folders.Where(Directory.Exists))
            {
                foreach (var file in Directory.GetFiles(folder, "*.dll"))
                {
                    foreach (var type in PluginTypes(file))
                    {
                        try
                        {
                            var typeCatalog = new TypeCatalog(type);
                            if (typeCatalog.Parts.Any())
                            {
                                catalog.Catalogs.Add(typeCatalog);
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(type.FullName + " cannot be loaded: " + e.GetType().Name + ": " + e.Message);
                        }
                    }
                }
            }
            Console.WriteLine("Plug-in folders: " + (Folders.Count == 0 ? "none" : string.Join(", ", Folders.Select(f => f + (Directory.Exists(f) ? "" : " (not built)")))));

            var container = new CompositionContainer(catalog);
            var factories = new List<Lazy<IPluginFactory>>();
            try
            {
                factories.AddRange(container.GetExports<IPluginFactory>());
            }
            catch (Exception e)
            {
                Console.WriteLine("Cannot list plug-ins: " + e.Message);
            }
            Console.WriteLine("Plug-ins found: " + factories.Count);

            var sem = new SemMicroscope();
            var semApiStandIn = new SemApiStandIn(sem);
            Maps.Plugin.SEM.API.SemApi.Current = new Maps.Plugin.SEM.API.SemApi(semApiStandIn, semApiStandIn, semApiStandIn);

            var dataReader = new ZenvetoDataReaderService();
            var dataStorage = new DataStorageService(() => projectFolder);

            var started = new List<IPluginFactory>();
            foreach (var export in factories)
            {
                var locator = new HostServiceLocator();
                locator.Add<ILicenseService>(licenseService);
                locator.Add<IMixedLoggingService>(logging);
                locator.Add<Rendario.Applications.Perseus.Plugin.SEM.Interoperability.ISemManager>(sem);
                locator.Add<Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService.IZenvetoDataReaderService>(dataReader);
                locator.Add<Maps.Plugins.Interfaces.Services.IDataStorageService>(dataStorage);
                locator.Add<Rendario.Applications.Perseus.Plugin.TEM.Manager.ITemMicroscopeManager>(new TemMicroscope());
                MapsServices.Current.AddService(locator.GetService<Maps.Plugins.Interfaces.Services.ViewLookupService.IViewLookupService>());
                MapsServices.Current.AddService(licenseService);
                MapsServices.Current.AddService(logging);
                IPluginFactory plugin = null;
                int readers = dataReader.RootReaders.Count;
                try
                {
                    plugin = export.Value;
                    plugin.Initialize(locator);
                    started.Add(plugin);
                    Console.WriteLine($"{plugin.DisplayName} {plugin.Version} ({plugin.PluginGuid}): Active={plugin.Active}");
                    Console.WriteLine("  asked for: " + string.Join(", ", locator.Requested.Distinct()));
                    Console.WriteLine("  workflows: " + string.Join(", ", (plugin.GetWorkflows() ?? new List<Maps.Plugins.Interfaces.Workflow.IWorkflow>()).Select(w => w.NameUid)));
                    foreach (var call in locator.Calls)
                    {
                        Console.WriteLine("  registered: " + call);
                    }
                    foreach (var reader in dataReader.RootReaders.Skip(readers))
                    {
                        Console.WriteLine("  registered with the data reader: " + reader.GetType().FullName);
                    }
                    foreach (var registration in SemApiRegistrations())
                    {
                        Console.WriteLine("  registered with the SEM API: " + registration);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine((plugin?.GetType().FullName ?? "plug-in") + " did not start: " + e.GetType().Name + ": " + e.Message);
                }
            }

            foreach (var plugin in started)
            {
                try
                {
                    plugin.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine(plugin.DisplayName + " did not close: " + e.Message);
                }
            }
            container.Dispose();
            logging.Dispose();
            return 0;
        }

        /// <summary>
        /// The plug-in factory classes of an assembly that uses the plug-in contract.
        /// </summary>
        private static IEnumerable<string> SemApiRegistrations()
        {
            var api = Maps.Plugin.SEM.API.SemApi.Current;
            var injected = new List<object>();
            injected.AddRange(api.ExternalActionService.ExternalAcquisitions);
            injected.AddRange(api.ExternalActionService.ExternalAcquisitionActions);
            injected.AddRange(api.ExternalActionService.ExternalTileSetCopyHandlers);
            injected.AddRange(api.ExternalAutoFunctionsService.ExternalAutoFunctions);
            injected.AddRange(api.ExternalTileSetTemplateService.ExternalTileSetTemplateHandlers);
            injected.AddRange(api.ExternalTileSetValidationService.ExternalTileSetValidations);
            injected.AddRange(api.ExternalTimeEstimationService.ExternalTileTimeEstimations);
            injected.AddRange(api.ExternalDiskSpaceEstimationService.ExternalDiskSpaceEstimations);
            injected.AddRange(api.ExternalAcquisitionInfoService.ExternalAcquisitionInfos);
            var names = injected.Select(i => i.GetType().FullName).ToList();
            api.ExternalActionService.ExternalAcquisitions.Clear();
            api.ExternalActionService.ExternalAcquisitionActions.Clear();
            api.ExternalActionService.ExternalTileSetCopyHandlers.Clear();
            api.ExternalAutoFunctionsService.ExternalAutoFunctions.Clear();
            api.ExternalTileSetTemplateService.ExternalTileSetTemplateHandlers.Clear();
            api.ExternalTileSetValidationService.ExternalTileSetValidations.Clear();
            api.ExternalTimeEstimationService.ExternalTileTimeEstimations.Clear();
            api.ExternalDiskSpaceEstimationService.ExternalDiskSpaceEstimations.Clear();
            api.ExternalAcquisitionInfoService.ExternalAcquisitionInfos.Clear();
            return names;
        }

        /// <summary>
        /// A type whose fields need WPF types that Mono's stand-ins lack cannot be loaded; it is not
        /// a plug-in factory.
        /// </summary>
        private static bool IsPluginFactory(Type type)
        {
            try
            {
                return type.IsClass && !type.IsAbstract && typeof(IPluginFactory).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        private static IEnumerable<Type> PluginTypes(string file)
        {
            try
            {
                var assembly = Assembly.LoadFrom(file);
                if (!assembly.GetReferencedAssemblies().Any(a => a.Name == typeof(IPluginFactory).Assembly.GetName().Name))
                {
                    return Enumerable.Empty<Type>();
                }
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                return types.Where(t => IsPluginFactory(t)).ToList();
            }
            catch (Exception e) when (e is BadImageFormatException || e is FileLoadException || e is FileNotFoundException)
            {
                return Enumerable.Empty<Type>();
            }
        }

        /// <summary>
        /// The build output folders of the plug-in projects, found from the repository root above
        /// this program.
        /// </summary>
        private static IEnumerable<string> DefaultFolders()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (directory != null && !File.Exists(Path.Combine(directory.FullName, "All.sln")))
            {
                directory = directory.Parent;
            }
            if (directory == null)
            {
                return Enumerable.Empty<string>();
            }
            return PluginProjects.Select(p => Path.Combine(directory.FullName, p, "bin", "Debug"));
        }

        private static Assembly ResolveFromPluginFolders(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name).Name + ".dll";
            var file = Folders.Select(f => Path.Combine(f, name)).FirstOrDefault(File.Exists);
            return file == null ? null : Assembly.LoadFrom(file);
        }

        /// <summary>
        /// One text log and one binary log of the application in the given folder.
        /// </summary>
        private class HostLogConfigurator : ILogConfigurator
        {
            public HostLogConfigurator(string logLocation)
            {
                LogLocation = logLocation;
            }

            public string LogLocation { get; }

            public LogConfig[] ReadLogConfigurations() => new[]
            {
                new LogConfig { LogPath = Path.Combine(LogLocation, "Maps.log"), LogFileSize = 10 << 20, MinimalLevel = LogEventLevel.Information, RetainedFileCountLimit = 5 },
                new LogConfig { LogPath = Path.Combine(LogLocation, "Maps.bin"), LogFileSize = 10 << 20, IsBinary = true, MinimalLevel = LogEventLevel.Verbose }
            };
        }
    }
}
