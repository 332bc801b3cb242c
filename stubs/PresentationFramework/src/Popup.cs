// Stands in for WPF's PresentationFramework (see Controls.cs): the pop-up a status bar view opens and
// closes, and the named elements its markup would create.
using System;
using System.Reflection;

namespace System.Windows.Controls.Primitives
{
    public class Popup : FrameworkElement
    {
        private bool isOpen;

        public event EventHandler Opened;

        public event EventHandler Closed;

        public bool IsOpen
        {
            get => isOpen;
            set
            {
                if (isOpen == value)
                {
                    return;
                }
                isOpen = value;
                (value ? Opened : Closed)?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

namespace System.Windows
{
    internal static class NamedElements
    {
        /// <summary>
        /// Gives a view's named elements (the fields its markup would connect) an element each, so that
        /// code-behind using them in its constructor runs.
        /// </summary>
        public static void Create(object component)
        {
            foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                // A name on the view's root element names the view itself.
                if (field.FieldType.IsInstanceOfType(component) && field.GetValue(component) == null)
                {
                    field.SetValue(component, component);
                    continue;
                }
                if (typeof(FrameworkElement).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract
                    && field.GetValue(component) == null && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
                {
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
                }
            }
        }
    }
}
