/*
 * Gives access to element palettes in the same way. The constructor loads every entry, and the
 * default lookup and the full list both read the in-memory local collection.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using System;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

namespace Rendario.Meltetra.Business
{
    public class ElementPaletteBusiness : AbstractBusiness
    {
        internal ElementPaletteBusiness(IMeltetraDbContext context) : base(context)
        {
            Context.ElementPalettes.Load();
        }

        public ElementPalette GetDefault()
        {
            // Throws if no element palette, or more than one, is named Default.
            return Context.ElementPalettes.Local.Single(plt => plt.Name == "Default");
        }

        public ObservableCollection<ElementPalette> GetAll()
        {
            return Context.ElementPalettes.Local;
        }
    }
}
