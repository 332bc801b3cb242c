/*
 * Exposes a set of named biprisms through IBiprisms, and subclasses supply the availability flag,
 * the list of names and lookup by name. Names and GetBiprism are wrapped in COMUtils.Try with
 * BiprismException and an OverrideCOMMessage callback, while IsAvailable is returned directly.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Exceptions;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class BiprismsBase : CacheableModel, IBiprisms
    {
        #region Properties

        protected TemApp.OneOmp.Interfaces.IPlatformAccess PlatformAccess { get; }

        #endregion
        #region Setup / Teardown

        protected BiprismsBase(IDisposeStack disposeStack,
            TemApp.OneOmp.Interfaces.IPlatformAccess platformAccess) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
        }

        #endregion

        #region Methods

        protected abstract bool IsAvailable { get; }

        protected abstract string[] Names { get; }

        /// <summary>
        /// The name goes to the subclass as given. What happens for an unknown, empty or null name
        /// depends on the override.
        /// </summary>
        protected abstract IBiprism GetBiprism(string name);
        #endregion

        #region IBiprisms

        /// <summary>
        /// This read is not wrapped in COMUtils.Try, so an exception from the hook reaches the
        /// caller without OverrideCOMMessage being applied.
        /// </summary>
        bool IBiprisms.IsAvailable => IsAvailable;

        /// <summary>
        /// The biprism the subclass returns is passed back as is, and this class keeps no record of
        /// it.
        /// </summary>
        IBiprism IBiprisms.GetBiprism(string name) =>
            COMUtils.Try(() => GetBiprism(name), typeof(BiprismException), ex =>
                ex.OverrideCOMMessage(nameof(IBiprisms.GetBiprism)));

        string[] IBiprisms.Names =>
            COMUtils.Try(() => Names, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprisms.Names)));
        #endregion
    }
}
