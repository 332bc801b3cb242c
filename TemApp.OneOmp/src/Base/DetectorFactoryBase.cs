using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Base for detector factories. It keeps created detectors in a cache keyed by upper-cased
    /// name, so lookups ignore case, and it disposes all of them when the factory's dispose stack
    /// unwinds.
    /// </summary>
    public abstract class DetectorFactoryBase<TDetector> : DisposableObjectBase, IDetectorFactory<TDetector> where TDetector : IDetector
    {
        #region Protected Methods Independent of IOM
        /// <summary>
        /// Create the detector based off the IOM object passed in
        /// </summary>
        protected abstract TDetector CreateDetector(object iomDetector);
        #endregion
        #region Protected Properties
        /// <summary>
        /// Gets the <see cref="ILogMessage"/> instance.
        /// </summary>
        protected ILogMessage Log { get; }
        /// <summary>
        /// Gets the <see cref="IPlatformAccess"/> object.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }
        /// <summary>
        /// Gets the <see cref="IInstrument"/> object.
        /// </summary>
        protected IInstrument Instrument { get; }
        /// <summary>
        /// Gets all the cached <see cref="IDetector"/> objects.
        /// </summary>
        protected IEnumerable<TDetector> Detectors
        {
            // Returns a snapshot array, so callers can enumerate it while detectors are added or
            // destroyed without breaking the enumeration.
            get { return CachedDetectors.Values.ToArray(); }
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// Gets a dictionary of <see cref="IDetector"/> objects.
        /// </summary>
        private Dictionary<string, TDetector> CachedDetectors { get; } = new Dictionary<string, TDetector>();
        #endregion
        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="DetectorFactoryBase{TDetector}"/> class.
        /// </summary>
        protected DetectorFactoryBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull("platformAccess");
            Instrument = instrument.ThrowWhenNull("instrument");
            // Logs under the concrete subclass type, so entries show which factory wrote them.
            Log = new LogMessage(Constants.LogOriginator, GetType());

            // Registered here so that any detectors still cached are disposed along with the
            // factory, even if no caller ever runs DestroyAllDetectors.
            DisposeStack.Push(new DisposableAction(DestroyAllDetectors));
        }
        #endregion

        #region Protected Virtual Methods
        /// <summary>
        /// Adds the detector to the cache
        /// </summary>
        /// <param name="name">The name of the detector.</param>
        /// <param name="detector">the detector object.</param>
        protected void AddDetector(string name, TDetector detector)
        {
            // Uses Dictionary.Add, so adding a name that differs only in case from a cached one
            // throws. A null name throws before the cache is touched.
            CachedDetectors.Add(name.ToUpperInvariant(), detector);
        }
        /// <summary>
        /// gets the cached detector, or the default value if none is cached
        /// </summary>
        /// <param name="name">name of the detector</param>
        /// <returns>the detector object</returns>
        protected virtual TDetector GetDetector(string name)
        {
            // Keys are upper-cased with the invariant culture to match AddDetector, so "camera"
            // and "CAMERA" find the same entry.
            var searchName = name.ToUpperInvariant();
            // An unknown name returns default(TDetector), which is null for reference types,
            // instead of throwing.
            if (!CachedDetectors.ContainsKey(searchName))
                return default(TDetector);

            return CachedDetectors[searchName];
        }
        /// <summary>
        /// destroys all detectors cached
        /// </summary>
        protected virtual void DestroyAllDetectors()
        {
            // Disposal goes through DisposeStack.DisposeItem rather than calling Dispose directly,
            // which lets the stack handle the item it owns. Detectors that do not implement
            // IDisposable are only dropped from the cache.
            foreach (var detector in CachedDetectors.Values)
            {
                if (detector is IDisposable)
                    DisposeStack.DisposeItem(detector as IDisposable);
            }

            // The cache is cleared only after the loop, because changing the dictionary while
            // enumerating its values would throw.
            CachedDetectors.Clear();
        }
        /// <summary>
        /// destroy the detector based off the name
        /// </summary>
        /// <param name="name">the name of the detector</param>
        protected virtual void DestroyDetector(string name)
        {
            var searchName = name.ToUpperInvariant();
            // Destroying a name that is not cached does nothing, so calling this twice is
            // harmless.
            if (!CachedDetectors.ContainsKey(searchName))
                return;

            if (CachedDetectors[searchName] is IDisposable)
                DisposeStack.DisposeItem(CachedDetectors[searchName] as IDisposable);

            // The entry is removed after disposal, so a later GetDetector for this name returns
            // default instead of a disposed detector.
            CachedDetectors.Remove(searchName);
        }
        #endregion
        #region Interface IDetectorFactory
        /// <summary>
        /// The interface members forward to the protected virtual ones, so subclass overrides also
        /// apply to calls made through IDetectorFactory.
        /// </summary>
        TDetector IDetectorFactory<TDetector>.CreateDetector(object iomDetector)
        {
            return CreateDetector(iomDetector);
        }

        TDetector IDetectorFactory<TDetector>.GetDetector(string name)
        {
            return GetDetector(name);
        }

        void IDetectorFactory<TDetector>.DestroyAllDetectors()
        {
            DestroyAllDetectors();
        }

        void IDetectorFactory<TDetector>.DestroyDetector(string name)
        {
            DestroyDetector(name);
        }
        #endregion
    }
}
