/*
 * Declares the single entry point to the business layer. It has one property for each business
 * area, a save that validates before it writes, and a check for unsaved changes. It also provides
 * disposal and service lookup through IServiceProvider.
 */
using System;

namespace Rendario.Meltetra.Business.Factory
{
    public interface IMeltetraBusiness : IDisposable, IServiceProvider
    {
        MineralBusiness Mineral { get; }
        MineralGroupingBusiness MineralGrouping { get; }
        RecipeBusiness Recipe { get; }
        SpectrumBusiness Spectrum { get; }
        SystemConfigurationBusiness SystemConfiguration { get; }
        ISolidSolutionBusiness SolidSolution { get; }
        CategoryPaletteBusiness CategoryPalette { get; }
        ElementPaletteBusiness ElementPalette { get; }
        MineralComponentBusiness MineralComponent { get; }
        PropertyDescriptorBusiness PropertyDescriptor { get; }
        ElementSpectrumBusiness ElementSpectrum { get; }

        /// <summary>
        /// Throws MeltetraException when validation fails, either before or during the save.
        /// </summary>
        void SaveChanges();
        /// <summary>
        /// In MeltetraBusiness this asks the database context directly and runs no validation.
        /// </summary>
        bool HasChanges();
    }
}
