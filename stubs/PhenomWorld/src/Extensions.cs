// Stand-in for the PhenomWorld.Net.Extensions namespace of the microscope SDK (no members are called).
namespace PhenomWorld.Net.Extensions
{
}
