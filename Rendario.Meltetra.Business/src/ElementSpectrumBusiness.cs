/*
 * Loads the element reference spectra and the property descriptors into the context when
 * constructed, then serves the spectra from the loaded local collection; the descriptors are
 * loaded but not read here.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using System.Collections.ObjectModel;
using System.Data.Entity;

namespace Rendario.Meltetra.Business
{
    public class ElementSpectrumBusiness : AbstractBusiness
    {
        internal ElementSpectrumBusiness(IMeltetraDbContext context) : base(context)
        {
            Context.ElementReferenceSpectra.Load();
            Context.PropertyDescriptorsList.Load();
        }

        public ObservableCollection<ElementReferenceSpectrum> GetAll()
        {
            return Context.ElementReferenceSpectra.Local;
        }
    }
}
