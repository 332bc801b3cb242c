/*
 * Serves property descriptors from the context's local cache, filtered by parent type, and can
 * freeze them into a snapshot. The constructor loads the set and points _getData at the live Local
 * view. LockInMemory copies that view into a list and points _getData at the copy until the action
 * given to the returned disposable points it back. Every getter reads through _getData, while Add
 * and Remove act on the context directly, so changes made during a lock don't show in getters
 * until the lock ends.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Welteren.Utils.Common.Disposable;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace Rendario.Meltetra.Business
{
    public class PropertyDescriptorBusiness : AbstractBusiness
    {
        private Func<IEnumerable<PropertyDescriptor>> _fullDatabaseFetch;
        private Func<IEnumerable<PropertyDescriptor>> _getData;
        public System.IDisposable LockInMemory()
        {
            var propertyDescriptors = _fullDatabaseFetch().ToList();

            // Locks don't stack: ending any lock restores the live view, not an outer snapshot.
            _getData = () => { return propertyDescriptors; };

            return new GenericDisposable(
                () =>
                {
                    _getData = _fullDatabaseFetch;
                });
        }

        public PropertyDescriptorBusiness(IMeltetraDbContext context)
            : base(context)
        {
            Context.PropertyDescriptorsList.Load();
            _fullDatabaseFetch = () =>
            {
                return Context.PropertyDescriptorsList.Local;
            };
            _getData = _fullDatabaseFetch;
        }

        public List<PropertyDescriptor> GetSpectrumPropertyDescriptors()
        {
            return _getData().Where(prop => prop.ParentType == ParentTypeEnum.MeasuredItem).ToList();
        }
        public List<PropertyDescriptor> GetMineralPropertyDescriptors()
        {
            // False sorts before true, so non-custom descriptors come before custom ones, each
            // group ordered by name.
            return _getData().Where(prop => prop.ParentType == ParentTypeEnum.Mineral).OrderBy(x => x.IsCustom).ThenBy(y => y.Name).ToList();
        }
        public List<PropertyDescriptor> GetMeasuredItemPropertyDescriptors()
        {
            return _getData().Where(prop => prop.ParentType == ParentTypeEnum.FullMineral).ToList();
        }
        public List<PropertyDescriptor> GetCustomMineralPropertyDescriptors()
        {
            return _getData().Where(prop => prop.ParentType == ParentTypeEnum.Mineral && prop.IsCustom).ToList();
        }
        public PropertyDescriptor Add(PropertyDescriptor propDesc)
        {
            return Context.PropertyDescriptorsList.Add(propDesc);
        }

        public void Remove(PropertyDescriptor propDesc)
        {
            Context.PropertyDescriptorsList.Remove(propDesc);
        }

        public PropertyDescriptor GetFromName(string propertyName)
        {
            // Names must match exactly and case-sensitively; Single throws when a name is missing
            // or shared.
            return _getData().Single(prop => prop.Name == propertyName);
        }
    }
}
