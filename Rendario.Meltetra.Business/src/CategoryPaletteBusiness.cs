/*
 * Gives access to category palettes. The constructor loads them all from the context once, and
 * both methods then read only that loaded local collection instead of querying again.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using System;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

namespace Rendario.Meltetra.Business
{
    public class CategoryPaletteBusiness : AbstractBusiness, ICategoryPaletteBusiness
    {
        internal CategoryPaletteBusiness(IMeltetraDbContext context) : base(context)
        {
            Context.PalettesList.Load();
        }

        /// <summary>
        /// Return the default palette.
        /// </summary>
        public Palette GetDefault()
        {
            // Single throws unless exactly one loaded palette is named Default.
            return Context.PalettesList.Local.Single(plt => plt.Name == "Default");
        }

        public ObservableCollection<Palette> GetAll()
        {
            return Context.PalettesList.Local;
        }
    }
}
