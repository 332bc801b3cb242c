namespace MLWS.Models
{
    /// <summary>
    /// Sent by name as "train_type": a training from scratch, or one continued from a saved epoch.
    /// </summary>
    public enum TrainingType
    {
        New,
        Continue
    }
}
