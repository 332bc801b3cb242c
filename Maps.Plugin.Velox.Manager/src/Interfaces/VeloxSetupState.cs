/*
 * Setup outcomes for a dataset; NotRun displays as "Not run".
 */
using System.ComponentModel.DataAnnotations;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public enum VeloxSetupState
    {
        [Display(Name = "Not run")]
        NotRun,
        Finished,
        UserCancel,
        Error,
    }
}
