/*
 * Keeps mineral components in the context's local collection. The constructor loads them, and Add
 * and Remove change that same collection, which callers holding the GetAll result also see; no
 * call in this class saves the changes.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;

namespace Rendario.Meltetra.Business
{
    public class MineralComponentBusiness : AbstractBusiness
    {
        internal MineralComponentBusiness(IMeltetraDbContext context) : base(context)
        {
            Context.MineralComponentsList.Load();
        }

        public ObservableCollection<MineralComponent> GetAll()
        {
            return Context.MineralComponentsList.Local;
        }

        public MineralComponent Add(MineralComponent component)
        {
            // Returns the same component it was given, now tracked as added.
            return Context.MineralComponentsList.Add(component);
        }

        public void Remove(MineralComponent component)
        {
            Context.MineralComponentsList.Remove(component);
        }
    }
}
