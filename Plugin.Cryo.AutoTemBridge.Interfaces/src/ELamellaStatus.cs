/*
 * Lists the statuses a lamella site can carry over the bridge service; each main member goes on
 * the wire as the string in its EnumMember attribute rather than as its integer.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public enum ELamellaStatus
    {
        [EnumMember(Value = "New")] New,
        [EnumMember(Value = "InProgress")] InProgress,
        [EnumMember(Value = "Failed")] Failed,
        [EnumMember(Value = "Success")] Success,
        [EnumMember(Value = "Reset")] Reset,
        [EnumMember(Value = "NotInProgress")] NotInProgress,
        [EnumMember(Value = "Far_from_target")] Far_from_target,
        [EnumMember(Value = "Near_target")] Near_target,
        [EnumMember(Value = "In_target")] In_target,
        [EnumMember(Value = "Out_of_target")] Out_of_target,
        [EnumMember(Value = "Target_may_have_changed")] Target_may_have_changed,
        [EnumMember(Value = "Ready")] Ready,
        [EnumMember(Value = "Milling")] Milling,
        [EnumMember(Value = "Milled")] Milled,
        [EnumMember(Value = "Succeeded")] Succeeded,
        [EnumMember(Value = "Excluded")] Excluded,

        // The names the tomography data exchange gives the same statuses.
        ToDo = New,
        Completed = Success,
        Failure = Failed
    }
}
