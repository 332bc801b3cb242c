/*
 * Adds a by-name property descriptor lookup that never returns null: it calls the service's
 * GetWithNameOrNull and, on a null result, throws an exception naming the missing property.
 */
using System;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Meltetra.Business.Interfaces
{
    public static class PropertyDescriptorServiceExtensions
    {
        public static PropertyDescriptor GetWithNameOrThrow(this IPropertyDescriptorService service, string name)
        {
            PropertyDescriptor output = service.GetWithNameOrNull(name);

            if (output == null)
            {
                throw new NullReferenceException($"No property with name '{name}' was found.");
            }

            return output;
        }
    }
}
