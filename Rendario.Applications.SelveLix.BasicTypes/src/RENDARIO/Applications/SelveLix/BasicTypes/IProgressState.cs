/*
 * Exposes progress status text, an availability flag and update text; UpdateStatusMessage takes a
 * suffix.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    public interface IProgressState
    {
        string StatusMessage { get; }

        bool ProgressAvailable { get; }

        string UpdateText { get; }

        void UpdateStatusMessage(string suffix);
    }

}
