/*
 * A contract for importing a project that is named only by its file.
 */
namespace Plugin.Cryo
{
    public interface IAutoTemFileImportService
    {
        void ImportProject(string fileName);
    }
}
