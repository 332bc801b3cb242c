/*
 * Holds the process-wide IExternalControl. Current creates an ExternalControl on first use unless
 * SetExternalControl injected another; injecting null makes Current create a fresh one.
 */
namespace Maps.Plugin.Velox.Manager.External
{
    public static class ExternalControlHolder
    {
        private static IExternalControl externalControl;
        public static IExternalControl Current => externalControl ?? (externalControl = new ExternalControl());

        public static void SetExternalControl(IExternalControl injectedExternalControl)
        {
            externalControl = injectedExternalControl;
        }
    }
}
