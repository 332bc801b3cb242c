namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System.Drawing;
    using System.Threading;

    /// <summary>
    /// Receives progress, status text and cancellation for long running operations.
    /// </summary>
    public interface IProgressDisplay
    {
        string CurrentStateText { get; set; }

        /// <summary>
        /// Sets the processing state to the desired state.
        /// </summary>
        void SetProgressState(IProgressState newState);

        IProgressState GetProgressState();

        /// <summary>
        /// Updates the progress bar at the desired progress percentage.
        /// Only if the progress bar is switched on (as determined from #progressAvailable).
        /// </summary>
        /// <param name="percentComplete">The completeness of the operation.</param>
        void UpdateProgress(double percentComplete);

        void UpdateStateText(int value);

        void UpdateStateText(string value);

        /// <summary>
        /// Expected to throw when a cancel has been requested.
        /// </summary>
        void CheckIfCancelIsPending();

        void UpdatePreviewImage(Bitmap previewImage);

        CancellationToken CancellationToken { get; }

        /// <summary>
        /// Requests cancellation through CancellationToken.
        /// </summary>
        void RequestCancel();
    }
}
