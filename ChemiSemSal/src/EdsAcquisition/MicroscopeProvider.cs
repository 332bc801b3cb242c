/*
 * Loads the microscope implementation that matches the major version into a separate AppDomain, on
 * demand. The constructor only builds the folder, assembly path and class name. The first read of
 * Microscope runs CreateMicroscopeUnsafe through a Lazy, which creates a domain rooted at the
 * implementation folder and instantiates the class across the domain boundary. Dispose, under the
 * same lock as that read, disposes the microscope if it was created and then unloads the domain.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using EdsMicroscopeInterfaces;

namespace ChemiSemSal.EdsAcquisition
{
    internal class MicroscopeProvider : IDisposable
    {
        #region -- Fields --

        /// <summary>
        /// Reads happen under _mutex, so the factory runs at most once at a time. If the factory
        /// throws, this Lazy keeps that exception and throws it again on later reads.
        /// </summary>
        private readonly Lazy<IMicroscope> _microscope;

        private string _microscopeSubfolderName;
        private string _microscopeAssemblyFilePath;
        private string _microscopeClassName;
        private AppDomainSetup _domainSetup;
        private AppDomain _domain;

        private bool _disposed;
        private readonly object _mutex = new object();

        #endregion

        #region -- Ctors --

        public MicroscopeProvider(int microscopeMajorVersion)
        {
            Initialize(microscopeMajorVersion);

            // Initialize has to run first, because the factory reads the paths it sets.
            _microscope = new Lazy<IMicroscope>(CreateMicroscopeUnsafe);
        }

        #endregion

        #region -- Properties --

        public IMicroscope Microscope
        {
            get
            {
                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    return _microscope.Value;
                }
            }
        }

        #endregion

        #region -- IDisposable Implementation --

        public void Dispose()
        {
            lock (_mutex)
            {
                if (!_disposed)
                {
                    // The IsValueCreated check avoids creating the microscope and its domain just
                    // to dispose it.
                    if (_microscope.IsValueCreated)
                    {
                        _microscope.Value.Dispose();
                    }

                    if (_domain != null)
                    {
                        // The domain is unloaded only after the microscope inside it has been
                        // disposed.
                        AppDomain.Unload(_domain);
                    }

                    _disposed = true;
                }
            }
        }

        #endregion

        #region -- Utilities --

        private void Initialize(int microscopeMajorVersion)
        {
            var applicationDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            // Example: major version 27 gives the subfolder EdsMicroscope_27 next to the entry
            // assembly, the assembly file EdsMicroscope_27\EdsMicroscope_27.dll and the class
            // EdsMicroscope_27.Microscope.
            _microscopeSubfolderName = $@"EdsMicroscope_{microscopeMajorVersion}";

            var microscopeAssemblyFileName = $@"EdsMicroscope_{microscopeMajorVersion}.dll";
            var microscopeFolderFilePath = Path.Combine(applicationDirectory, _microscopeSubfolderName);

            _microscopeAssemblyFilePath = Path.Combine(microscopeFolderFilePath, microscopeAssemblyFileName);
            _microscopeClassName = $@"EdsMicroscope_{microscopeMajorVersion}.Microscope";
        }

        private IMicroscope CreateMicroscopeUnsafe()
        {
            try
            {
                // Making the implementation folder the domain's base directory lets the domain
                // resolve the implementation's dependencies from that folder.
                _domainSetup = new AppDomainSetup
                {
                    ApplicationBase = Path.GetDirectoryName(_microscopeAssemblyFilePath),
                };

                _domain = AppDomain.CreateDomain("MicroscopeDomain", null, _domainSetup);

                // The unwrapped object lives in the other domain, and calls on it cross the domain
                // boundary.
                return (IMicroscope) _domain.CreateInstanceFromAndUnwrap(_microscopeAssemblyFilePath, _microscopeClassName);
            }
            catch (Exception inner)
            {
                // Any failure during domain creation or instantiation surfaces as one exception,
                // with the cause kept as the inner exception.
                throw new Exception("Cannot create 'Microscope' instance.", inner);
            }
        }

        private void EnsureValidUnsafe()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException($"{GetType().Name} was already disposed.");
            }
        }

        #endregion
    }
}
