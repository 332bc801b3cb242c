namespace Maps.Common.Extensions
{
    /// <summary>
    /// Conversions from the plug-ins' base types to the microscope layer's (SAL) types.
    /// </summary>
    public static class BaseTypesConversions
    {
        public static Rendario.Applications.SAL.ScanResolution ToSal(Rendario.Applications.Perseus.Base.Types.ScanResolution resolution)
        {
            return new Rendario.Applications.SAL.ScanResolution(resolution.Width, resolution.Height);
        }
    }
}
