// Stand-in for the PhenomWorld.Net.Extensions namespace of the microscope SDK.
namespace PhenomWorld.Net.Extensions
{
    /// <summary>Marks the extension namespace; no member of it is called.</summary>
    internal static class ExtensionsNamespace
    {
    }
}
