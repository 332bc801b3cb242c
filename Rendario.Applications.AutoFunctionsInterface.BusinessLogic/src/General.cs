namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic
{
    /// <summary>
    /// General definition of the AutofunctionsInterface service
    /// </summary>
    public static class General
    {
        /// <summary>
        /// Name of the log originator of this service
        /// </summary>
        public static readonly string LogOriginator = "TemAppCommon.AutoFunctionsInterfaceBusinessLogic";
    }
}
