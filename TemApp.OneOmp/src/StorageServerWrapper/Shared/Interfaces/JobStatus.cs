/*
 * Lifecycle states of a storage job, with Unknown as the first value.
 */
namespace StorageServerWrapper.Shared.Interfaces
{
  public enum JobStatus
  {
    Unknown,
    Scheduled,
    Running,
    Finished
  }
}
