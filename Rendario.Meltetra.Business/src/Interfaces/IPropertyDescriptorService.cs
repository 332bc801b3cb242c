/*
 * Looks up a property descriptor by its name and returns null when none matches.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Meltetra.Business.Interfaces
{
    public interface IPropertyDescriptorService
    {
        PropertyDescriptor GetWithNameOrNull(string name);
    }
}
