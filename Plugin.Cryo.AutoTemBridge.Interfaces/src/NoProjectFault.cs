/*
 * Fault detail with no data; its type alone signals the condition.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class NoProjectFault
    {
        public NoProjectFault()
        {
        }
    }
}
