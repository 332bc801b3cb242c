namespace Rendario.Applications.Common
{
    /// <summary>
    /// General definition of the common application functions
    /// </summary>
    public static class General
    {
        public static readonly string LogOriginator = "TemAppCommon";
    }
}
