using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Maps.Plugins.Interfaces.Eds;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;

namespace Maps.Plugins.ViewModels.EdsAcquisitionsParameters
{
    /// <summary>
    /// The view model of a tile set's EDS acquisition parameters, as an EDS tab shows it.
    /// </summary>
    public interface IEdsParametersViewModel : IDisposable
    {
    }

    /// <summary>
    /// The EDS target elements of a tile set or template: the chosen elements and their colours, kept in step
    /// with the element source; elements listed as excluded cannot be chosen.
    /// </summary>
    public class EdsTargetElementsViewModel : ViewModelBase
    {
        private readonly IEdsTargetElements edsTargetElements;

        public EdsTargetElementsViewModel(IEdsTargetElements edsTargetElements, IDialogFactoryService dialogFactoryService, bool canChangeColors,
            IList<Color> colorPresets, string excludedElements = "")
        {
            this.edsTargetElements = edsTargetElements;
            DialogFactoryService = dialogFactoryService;
            CanChangeColors = canChangeColors;
            ColorPresets = colorPresets ?? new List<Color>();
            ExcludedElements = (excludedElements ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).ToList();
            edsTargetElements.ElementsChanged += OnElementsChanged;
        }

        public IDialogFactoryService DialogFactoryService { get; }

        public bool CanChangeColors { get; }

        public IList<Color> ColorPresets { get; }

        public IList<string> ExcludedElements { get; }

        public List<string> Elements => edsTargetElements.GetElements();

        public Dictionary<string, Color> ElementColors => edsTargetElements.GetElementColors();

        /// <summary>
        /// Sets the chosen elements; excluded elements are refused. False when the source refuses them.
        /// </summary>
        public bool SetElements(List<string> elements)
        {
            if (elements.Any(ExcludedElements.Contains))
            {
                return false;
            }
            return edsTargetElements.TrySetElements(elements);
        }

        private void OnElementsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(Elements));
            OnPropertyChanged(nameof(ElementColors));
        }

        protected override void OnDispose(bool disposing)
        {
            edsTargetElements.ElementsChanged -= OnElementsChanged;
        }
    }
}
