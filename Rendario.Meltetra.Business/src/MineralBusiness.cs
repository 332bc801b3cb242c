/*
 * Manages minerals held in the database context: the constructor loads minerals and element
 * variations into the context's local views, and the other methods read or change those in-memory
 * sets. Spectrum, property-descriptor and grouping work is passed to the shared business facade,
 * so a mineral change can also touch those areas. No method here saves changes to the store.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Meltetra.Business.Factory;

namespace Rendario.Meltetra.Business
{
    public class MineralBusiness : AbstractBusiness
    {
        private readonly IMeltetraBusiness _meltetraBusiness;

        internal MineralBusiness(IMeltetraDbContext context, IMeltetraBusiness meltetraBusiness) : base(context)
        {
            _meltetraBusiness = meltetraBusiness;
            // Loading here fills MineralsList.Local, which GetAll and AddNewCustomProperty read
            // without querying again.
            Context.MineralsList.Load();
            Context.ElementVariationsList.Load();
        }

        public IEnumerable<Mineral> GetAll()
        {
            // The two reserved mineral ids are compared by their AsGuid value and left out, so
            // callers only see real minerals.
            var minerals = from m in Context.MineralsList.Local where m.Id.AsGuid != MineralId.Unclassified.AsGuid && m.Id.AsGuid != MineralId.Unmeasured.AsGuid select m;
            return minerals.ToList();
        }
        
        public void RemoveVariation(ElementalVariation substitution)
        {
            Context.ElementVariationsList.Remove(substitution);
        }

        public void UpdateSpectrum(Mineral mineral, MineralReferenceSpectrum mineralReferenceSpectrum, SystemConfiguration systemConfiguration)
        {
            MineralReferenceSpectrum existingSpectrum;
            // Only replaces a spectrum: if the mineral has none for this configuration, nothing is
            // removed or added.
            if (mineral.TryGetSpectrum(systemConfiguration, out existingSpectrum))
            {
                _meltetraBusiness.Spectrum.Remove(existingSpectrum);
                AddSpectrum(mineral, mineralReferenceSpectrum, systemConfiguration);
            }
        }

        public void AddSpectrum(Mineral mineral, MineralReferenceSpectrum spectrum, SystemConfiguration systemConfiguration)
        {
            // The spectrum's system configuration is set before it joins the mineral's list.
            _meltetraBusiness.Spectrum.UpdateSpectrumSystemConf(spectrum, systemConfiguration);
            mineral.ListSpectrum.Add(spectrum);
        }

        /// <summary>
        /// Adds a new property to all minerals
        /// </summary>
        /// <param name="propertyDescriptor">the new property</param>
        public void AddNewCustomProperty(PropertyDescriptor propertyDescriptor)
        {
            // Covers every mineral already loaded into Local, passing true, while
            // InitializeCustomProperties passes false for a single mineral.
            foreach (var local in Context.MineralsList.Local)
            {
                local.AddNewProperty(propertyDescriptor, true);
            }
        }

        public void InitializeCustomProperties(Mineral mineralData)
        {
            _meltetraBusiness.PropertyDescriptor.GetCustomMineralPropertyDescriptors().ForEach(x =>
            {
                mineralData.AddNewProperty(x, false);
            });
        }

        public void Delete(Mineral mineral)
        {
            // The mineral is taken out of its Dana variety grouping before it is removed from the
            // context.
            _meltetraBusiness.MineralGrouping.RemoveDanaVariety(mineral);
            Context.MineralsList.Remove(mineral);
        }
    }
}
