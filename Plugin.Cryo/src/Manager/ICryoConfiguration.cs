/*
 * A read-only configuration contract with a single flag for AutoTem import.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Plugin.Cryo.Manager
{
    public interface ICryoConfiguration
    {
        bool EnableAutoTemImport { get; }
    }
}
