namespace Rendario.Imaging.gen
{
    // The raw-image interface that the xT instrument library (Rendario.XT.Instrument.gen) passes:
    // image simulators, camera simulator, scan (WaitForRescan) and drift measurement. Those callers
    // use it as a type only; its IID is not in the files.
    public interface IRawImage2
    {
    }
}
