/*
 * Names and namespace shared by every data contract in the batch positions format. Changing any
 * value changes the XML names, so documents written with the old values no longer match.
 */
namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    public class DataContractConstants
    {
        #region Public Constants

        public const string BatchPositionsListNamespace = "Applications.Tomography.BatchPositionsList.Version.1";
        public const string BatchPositionParameters = "BatchPositionParameters";
        public const string TemplateAreaParameters = "TemplateAreaParameters";
        public const string ExposureTemplateAreaParameters = "ExposureTemplateAreaParameters";
        public const string BatchPositionsList = "BatchPositionsList";

        #endregion
    }
}
