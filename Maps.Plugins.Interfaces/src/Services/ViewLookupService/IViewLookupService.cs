/*
 * Links view models to WPF views. Control factories and Window factories are registered per type
 * parameter. Controls are looked up by a view-model instance or by a Type, and dialog windows only
 * by a view-model instance.
 */
namespace Maps.Plugins.Interfaces.Services.ViewLookupService
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public interface IViewLookupService
    {
        void RegisterView<T>(Func<Control> viewCreator);
        Control GetView(object viewModel);
        Control GetView(Type type);

        void RegisterDialogView<T>(Func<Window> viewCreator);
        Window GetDialogView(object viewModel);
    }
}
