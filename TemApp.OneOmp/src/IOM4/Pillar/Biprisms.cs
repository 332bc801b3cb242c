using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Adapter class to map IBiprisms interface to IOM interface (Pillar Specific).
    /// </summary>
    public class Biprisms : BiprismsBase
    {
        /// <summary>
        /// Actual IOM Biprisms interface.
        /// </summary>
        private IomOpticsRCW.IBiprisms IOMBiprisms { get; }

        /// <summary>
        /// Cache the created Biprisms. A Biprism interface is only created once.
        /// </summary>
        private Dictionary<string, IBiprism> CachedBiprisms { get; } = new Dictionary<string, IBiprism>();

        /// <summary>
        /// Construction.
        /// </summary>
        /// <param name="disposeStack">Dispose Stack.</param>
        /// <param name="platformAccess">Platform Access.</param>
        /// <param name="iomBiprisms">IOM Biprisms interface.</param>
        public Biprisms(IDisposeStack disposeStack, IPlatformAccess platformAccess, IomOpticsRCW.IBiprisms iomBiprisms)
            : base(disposeStack, platformAccess)
        {
            // Only the reference is stored; no biprism adapters are created until one is requested
            // by name.
            IOMBiprisms = iomBiprisms;
        }

        /// <summary>
        /// Is the available of the IOMBiprisms available.
        /// </summary>
        protected override bool IsAvailable
        {
            get
            {
                // Always reports available; whether any biprisms exist is only visible through
                // Names.
                return true;
            }
        }

        /// <summary>
        /// Returns the names of the biprisms.
        /// </summary>
        protected override string[] Names => CacheProperty(() => IOMBiprisms.Names);

        /// <summary>
        /// Returns the named Biprism.
        /// </summary>
        /// <param name="name">Biprism name.</param>
        /// <returns>The Biprism interface.</returns>
        protected override IBiprism GetBiprism(string name)
        {
            IBiprism biprism;
            // Returning the cached adapter keeps a single instance per name. A second instance
            // would subscribe to the hardware events a second time.
            if (CachedBiprisms.TryGetValue(name, out biprism))
            {
                return biprism;
            }
            // Checked against the cached Names, so an unknown name throws ArgumentException before
            // any hardware lookup.
            if (!Names.Contains(name))
            {
                throw new ArgumentException($"Biprism '{name}' not found.");
            }
            // Throws with the biprism name when the returned object is not an IBiprism.
            var iomBiprism = IOMBiprisms[name].As<IomOpticsRCW.IBiprism>().ThrowWhenNull(name);
            biprism = new Biprism(DisposeStack, PlatformAccess, iomBiprism);
            // Add cannot meet a duplicate key here, because the TryGetValue check above already
            // returned for names that are cached. This holds only while calls are not concurrent.
            CachedBiprisms.Add(name, biprism);
            return biprism;
        }
    }
}
