/*
 * View model that keeps the chosen elements as a list, changed through a bound command.
 * ToggleSelectionCommand parses its parameter into an Element and adds or removes it.
 * SelectElementsView reads SelectedElements to restore its checked buttons.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Plugins.Interfaces;
using Element = Maps.Mineralogy.Plugin.Common.Element;
using Maps.Plugins.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Maps.Mineralogy.Plugin.Controls.ElementsTable
{
    public class SelectElementsViewModel : IViewModel
    {
        public ICommand ToggleSelectionCommand { get; set; }

        public List<Element> SelectedElements = new List<Element>();

        public SelectElementsViewModel()
        {
            ToggleSelectionCommand = new MapsCommand(ToggleSelection, "ToggleSelectionCommand");
        }

        private void ToggleSelection(object elementObject)
        {
            // The parameter goes through ToString before parsing, so a button's content string
            // works. Toggling the same element twice leaves the list as it was, so no duplicates
            // build up.
            Element element = (Element)Enum.Parse(typeof(Element), elementObject.ToString());
            if (SelectedElements.Contains(element))
            {
                SelectedElements.Remove(element);
            }
            else
            {
                SelectedElements.Add(element);
            }
        }
    }
}
