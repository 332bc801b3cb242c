/*
 * Shows dialogs and prompts and returns their outcome. Message boxes come in several overloads
 * that return a Result. It also covers unexpected-error reports, waiting dialogs, custom content
 * dialogs, and prompts for strings, colors, directories and files that return typed result
 * objects. The DialogShown and DialogClosed events report dialog lifetime, and BringIntoView works
 * on an existing window view model.
 */
namespace Maps.Plugins.Interfaces.Services.DialogService;

using DialogFactoryService.Dialogs;
using DialogFactoryService.Dialogs.MessageDialog;
using DialogFactoryService.Dialogs.ProgressDialog;
using DialogFactoryService.Dialogs.ProgressDialog.Contents;
using System.Windows;
using System.Windows.Media;
public interface IDialogService
{
    event EventHandler DialogShown;
    event EventHandler DialogClosed;
    /// <summary>
    /// Takes a view model built elsewhere, for example by the dialog factory, and returns nothing.
    /// </summary>
    void ShowCustomDialog(IWindowViewModelBase dialog);

    /// <summary>
    /// Without explicit arguments, buttons default to Ok and the icon to Info.
    /// </summary>
    Result ShowMessage(string title,
                       string message,
                       ButtonPreset buttons = ButtonPreset.Ok,
                       DialogIcon dialogIcon = DialogIcon.Info);

    /// <summary>
    /// A message with format arguments and no button or icon choice.
    /// </summary>
    Result ShowMessage(string title,
                       string message,
                       params object[] messageArgs);

    /// <summary>
    /// Same parameter order as the factory's params overload: buttons and icon come before the
    /// message so the arguments can follow it.
    /// </summary>
    Result ShowMessage(string title,
                       ButtonPreset buttons,
                       DialogIcon dialogIcon,
                       string message,
                       params object[] messageArgs);

    /// <summary>
    /// Takes an image resource name instead of a DialogIcon.
    /// </summary>
    Result ShowMessage(string title,
                       string message,
                       ButtonPreset buttons,
                       string imageresourceName);

    /// <summary>
    /// The exception is nullable and optional; generateBugReport defaults to true and evalHresults
    /// to false.
    /// </summary>
    Result ShowUnexpectedError(string message,
                               Exception? exception = null,
                               bool generateBugReport = true,
                               bool evalHresults = false);

    /// <summary>
    /// The parameter order is message then title, the reverse of ShowMessage; it returns the
    /// progress dialog view model so the caller can keep working with it.
    /// </summary>
    IProgressDialogViewModel<IProgressContentViewModel> ShowWaitingDialog(string message, string title);
    /// <summary>
    /// showApplyButton defaults to false, and closing is allowed unless false is passed.
    /// </summary>
    Result ShowCustomContentDialog<TContent>(string titleUid, TContent content, bool allowClosing = true, bool showApplyButton = false) where TContent : IViewModel;
    /// <summary>
    /// Button preset overload; alignment defaults to Right and closing is allowed by default.
    /// </summary>
    Result ShowCustomContentDialog<TContent>(string titleUid, TContent content, ButtonPreset buttons, HorizontalAlignment buttonsAlignment = HorizontalAlignment.Right, bool allowClosing = true) where TContent : IViewModel;

    /// <summary>
    /// validateAsFilename is true unless false is passed; width and height default to 0.0, and
    /// multiline defaults to false.
    /// </summary>
    StringPromptResults PromptForString(string title,
                                        string prompt,
                                        string initialValue,
                                        bool validateAsFilename = true,
                                        double width = 0.0,
                                        double height = 0.0,
                                        bool multiline = false);

    /// <summary>
    /// Starts from the given color and returns a ColorPromptResults.
    /// </summary>
    ColorPromptResults PromptForColor(Color originalColor);

    /// <summary>
    /// startPath may be null, while rootFolder is a required Environment.SpecialFolder.
    /// </summary>
    DirectoryPromptResults PromptForDirectory(string? startPath,
                                              string description,
                                              bool showNewFolderButton,
                                              Environment.SpecialFolder rootFolder);

    /// <summary>
    /// Every text parameter is nullable; addExtension must be given, and filterIndex may be null.
    /// </summary>
    FilePromptResults PromptForSaveFile(string? title, 
        string? initialDirectory,
        string? defaultFilename,
        string? filter,
        string? defaultExt,
        bool addExtension,
        int? filterIndex);

    /// <summary>
    /// Like the save prompt but without addExtension or filterIndex.
    /// </summary>
    FilePromptResults PromptForOpenFile(string? title,
        string? initialDirectory,
        string? defaultFilename,
        string? filter,
        string? defaultExt);

    /// <summary>
    /// A shorter overload that takes only an extension and a filter.
    /// </summary>
    FilePromptResults PromptForOpenFile(string extension, string filter);

    /// <summary>
    /// Same parameters as PromptForOpenFile, but returns results for several files.
    /// </summary>
    MultipleFilesPromptResults PromptForOpenMultipleFiles(string? title,
        string? initialDirectory,
        string? defaultFilename,
        string? filter,
        string? defaultExt);

    /// <summary>
    /// Brings a dialog into view.
    /// </summary>
    /// <param name="viewModel">The view model of the dialog to bring into view.</param>
    /// <returns>True if the dialog was brought into view, false otherwise.</returns>
    bool BringIntoView(IWindowViewModelBase viewModel);
}
