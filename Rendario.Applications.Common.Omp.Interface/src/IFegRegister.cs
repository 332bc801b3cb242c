/*
 * Declares adding a named register and initializing registry values by name.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IFegRegister
    {
        void AddRegister(string registerName);
        void InitializeRegistryValues(string name);
    }
}
