/*
 * Progress content: a caption, a description with arguments, and a double progress set directly or
 * through UpdateProgress. It also has a read-only remaining time estimate and indeterminate state,
 * and a flag for showing the estimate.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents;
public interface IProgressContentViewModel : IViewModel
{
    string Caption { get; set; }
    string Description { get; set; }
    object[] DescriptionArgs { get; set; }
    double Progress { get; set; }
    void UpdateProgress(double newValue);
    bool IsRemainingTimeEstimateVisible { get; set; }
    TimeSpan RemainingTimeEstimate { get; }
    bool IsIndeterminate { get; }
}
