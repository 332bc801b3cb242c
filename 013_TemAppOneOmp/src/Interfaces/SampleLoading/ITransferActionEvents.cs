namespace TemApp.OneOmp.Interfaces.SampleLoading
{
    public interface ITransferActionEvents
    {
    }
}
