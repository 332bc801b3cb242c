using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Meltetra.Business.Interfaces;

namespace Rendario.Meltetra.Business.Services
{
    /// <summary>
    /// This service is used by plugins or other components that need to
    /// get or wait for the <see cref="PropertyDescriptor">PropertyDescriptor</see>
    /// used by the whole application.
    /// </summary>
    public class PropertyDescriptorService : IPropertyDescriptorService
    {
        private readonly IMeltetraDbContext _meltetraDbContext;

        public PropertyDescriptorService(IMeltetraDbContext meltetraDbContext)
        {
            _meltetraDbContext = meltetraDbContext;
        }

        /// <summary>
        /// Gets the <see cref="PropertyDescriptor">PropertyDescriptor</see> with a given name.
        /// If no <see cref="PropertyDescriptor">PropertyDescriptor</see> with the name exists,
        /// returns null.
        /// </summary>
        /// <param name="name">The name of the <see cref="PropertyDescriptor">PropertyDescriptor</see></param>
        /// <returns></returns>
        public PropertyDescriptor GetWithNameOrNull(string name)
        {
            // SingleOrDefault throws when two descriptors share the name, rather than returning
            // null.
            return _meltetraDbContext.PropertyDescriptorsList.SingleOrDefault(pd => pd.Name == name);
        }
    }
}
