/*
 * Element-picker view that re-checks its toggle buttons from the view model's saved selection.
 * Each time DataContext becomes a SelectElementsViewModel, RestoreButtons maps every enabled
 * ToggleButton in containingGrid to the Element parsed from its content. It then checks the button
 * for each element in SelectedElements.
 */
using Maps.Mineralogy.Plugin.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Maps.Mineralogy.Plugin.Controls.ElementsTable
{
    public partial class SelectElementsView : UserControl
    {
        public SelectElementsView()
        {
            InitializeComponent();
            DataContextChanged += delegate
            {
                if (DataContext is SelectElementsViewModel selectElementsViewModel)
                {
                    RestoreButtons(selectElementsViewModel.SelectedElements);
                }
            };
        }

        private void RestoreButtons(List<Element> previousElements)
        {
            Dictionary<Element, ToggleButton> buttonsByElement = new Dictionary<Element, ToggleButton>();
            foreach (object child in containingGrid.Children)
            {
                if (child is ToggleButton toggleButton && toggleButton.IsEnabled)
                {
                    // Button content must match an Element name exactly, or Enum.Parse throws. Two
                    // enabled buttons for the same element would make Add throw.
                    buttonsByElement.Add((Element)Enum.Parse(typeof(Element), toggleButton.Content.ToString()), toggleButton);
                }
            }

            foreach (Element previousElement in previousElements)
            {
                // Each saved element needs an enabled button, or this lookup throws. Buttons are
                // only set to checked here and are never cleared.
                buttonsByElement[previousElement].IsChecked = true;
            }
        }
    }
}
