/*
 * Attaches a PreviewKeyDown handler to any UIElement whose UpdatePropertySourceWhenEnterPressed
 * value is set, and removes it when the value returns to null. On Enter, the handler finds the
 * dependency property of that name on the element's runtime type. It then pushes that property's
 * current value through its binding to the source, so an edit can be committed on Enter without
 * the binding's usual trigger.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Maps.Plugin.Phenom.Views.Behaviors
{
    /// <summary>
    /// Attached behaviours for bindings: UpdatePropertySourceWhenEnterPressed names a property of
    /// the element whose binding writes its value back to the source when Enter is pressed.
    /// </summary>
    public static class BindingBehaviors
    {
        public static readonly DependencyProperty UpdatePropertySourceWhenEnterPressedProperty =
            DependencyProperty.RegisterAttached("UpdatePropertySourceWhenEnterPressed", typeof(string), typeof(BindingBehaviors),
                new PropertyMetadata(null, OnUpdatePropertySourceWhenEnterPressedChanged));

        public static string GetUpdatePropertySourceWhenEnterPressed(DependencyObject element) =>
            (string)element.GetValue(UpdatePropertySourceWhenEnterPressedProperty);

        public static void SetUpdatePropertySourceWhenEnterPressed(DependencyObject element, string value) =>
            element.SetValue(UpdatePropertySourceWhenEnterPressedProperty, value);

        private static void OnUpdatePropertySourceWhenEnterPressedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement element)
            {
                // Removing before adding keeps exactly one handler when the name changes from one
                // value to another. Removing a handler that is not attached does nothing.
                element.PreviewKeyDown -= Element_PreviewKeyDown;
                if (e.NewValue != null)
                    element.PreviewKeyDown += Element_PreviewKeyDown;
            }
        }

        private static void Element_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter || !(sender is DependencyObject element))
                return;
            // A name that matches no dependency property of the element's type yields null, and
            // the key press is ignored.
            var descriptor = DependencyPropertyDescriptor.FromName(GetUpdatePropertySourceWhenEnterPressed(element), element.GetType(), element.GetType());
            if (descriptor != null)
                System.Windows.Data.BindingOperations.GetBindingExpression(element, descriptor.DependencyProperty)?.UpdateSource();
        }
    }
}
