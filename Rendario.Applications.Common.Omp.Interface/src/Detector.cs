namespace Rendario.Applications.Common.Omp.Interface
{
    public enum Detector
    {
        BottomMountCamera,
        CompleteInterface2,
        EDS,
        EELS,
        EntryLensCamera,
        FEU,
        GIF,
        Techno1,
        Techno2,
        TopMountCamera,
        DirectDetector
    }
}
