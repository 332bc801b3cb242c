/*
 * Factory methods that return dialog view models typed by their content: simple and image message
 * boxes, a progress dialog, custom content dialogs and two kinds of error dialog. Every returned
 * interface carries its own ShowDialog, and its content and buttons can be set, so a caller can
 * adjust the result before showing it.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService;
using System.Windows;
using Dialogs;
using Dialogs.ErrorDialog;
using Dialogs.MessageDialog;
using Dialogs.MessageDialog.Contents;
using Dialogs.ProgressDialog;
using Dialogs.ProgressDialog.Contents;

public interface IDialogFactoryService
{
    /// <summary>
    /// Takes the message as plain text, followed by the buttons and the icon.
    /// </summary>
    IMessageBoxDialogViewModel<ISimpleMessageContentViewModel> CreateSimpleMessageBoxDialog(string title,
                                                                                            string message,
                                                                                            ButtonPreset buttons,
                                                                                            DialogIcon dialogIcon);

    /// <summary>
    /// The parameter order differs from the overload above: buttons and icon come before the
    /// message so that params object[] can follow it, as in (title, Ok, Info, message, count).
    /// </summary>
    IMessageBoxDialogViewModel<ISimpleMessageContentViewModel> CreateSimpleMessageBoxDialog(string title,
                                                                                            ButtonPreset buttons,
                                                                                            DialogIcon dialogIcon,
                                                                                            string message,
                                                                                            params object[] messageArgs);

    /// <summary>
    /// The image is given as a resource name string, matching
    /// ICustomImageMessageContentViewModel.ImageResourceName.
    /// </summary>
    IMessageBoxDialogViewModel<ICustomImageMessageContentViewModel> CreateCustomImageMessageBoxDialog(string title,
                                                                                                      string message,
                                                                                                      ButtonPreset buttons,
                                                                                                      string imageResourceName);

    /// <summary>
    /// The content is a string here, while the returned dialog's Content is an
    /// IProgressContentViewModel.
    /// </summary>
    IProgressDialogViewModel<IProgressContentViewModel> CreateProgressDialog(string title,
                                                                             string content);

    /// <summary>
    /// Has no button preset; allowClose defaults to true.
    /// </summary>
    ICustomContentDialogViewModel<TContent> CreateCustomContentDialog<TContent>(string title,
                                                                                TContent content,
                                                                                bool allowClose = true)
        where TContent : IViewModel;

    /// <summary>
    /// Adds a button preset and a button alignment, Right by default, and returns a message box
    /// typed by the caller's content.
    /// </summary>
    IMessageBoxDialogViewModel<TContent> CreateCustomContentDialog<TContent>(string title,
                                                                             TContent content,
                                                                             ButtonPreset buttons,
                                                                             HorizontalAlignment buttonsAlignment = HorizontalAlignment.Right,
                                                                             bool allowClose = true)
            where TContent : IViewModel;

    /// <summary>
    /// Returns an exception dialog built from a message and the raw exception.
    /// </summary>
    IExceptionDialogViewModel CreateDevelopersErrorDialog(string message,
                                                          Exception exception);

    /// <summary>
    /// Both bug report flags have no defaults and must be passed, unlike ShowUnexpectedError in the
    /// dialog service.
    /// </summary>
    IMessageBoxDialogViewModel<IErrorDialogViewModel> CreateProductionErrorDialog(string title,
                                                                                string message,
                                                                                ButtonPreset buttons,
                                                                                bool generateBugReport,
                                                                                bool showBugReport);
}
