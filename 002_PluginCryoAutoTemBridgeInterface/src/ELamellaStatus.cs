using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    /// <summary>
    /// Each EnumMember value fixes the wire name, so renaming a member in code keeps clients
    /// compatible as long as Value stays.
    /// </summary>
    [DataContract]
    public enum ELamellaStatus
    {
        [EnumMember(Value = "New")] New,
        [EnumMember(Value = "InProgress")] InProgress,
        [EnumMember(Value = "Failed")] Failed,
        [EnumMember(Value = "Success")] Success,
        [EnumMember(Value = "Reset")] Reset
    }
}
