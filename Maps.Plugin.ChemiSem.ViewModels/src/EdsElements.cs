/*
 * Adapts the EDS analysis parameters, which store elements as integer codes, to a view keyed by
 * name, converting through the Element enum. The getters turn each code into its enum name. The
 * setters parse names back into codes and store them in ascending order. The constructor
 * subscribes to the parameters' PropertyChanged and forwards changes of Elements as
 * ElementsChanged, and Dispose removes that subscription.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Eds;
using Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.VisibleLayerData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

namespace Maps.Plugin.ChemiSem.ViewModels
{
    public sealed class EdsElements : IEdsTargetElements, IDisposable
    {
        private readonly IEdsAnalysisParameters edsAnalysisParameters;

        public event EventHandler ElementsChanged;

        public EdsElements(IEdsParameters edsParameters)
        {
            // A null edsParameters leaves this field null. In that case no handler is attached and
            // GetElements returns an empty list.
            edsAnalysisParameters = edsParameters?.EdsAnalysisParameters;

            if (edsAnalysisParameters != null)
            {
                edsAnalysisParameters.PropertyChanged += EdsAnalysisParameters_PropertyChanged;
            }
        }

        public List<string> GetElements()
        {
            var elements = new List<string>();

            if (edsAnalysisParameters?.Elements != null)
            {
                foreach (var e in edsAnalysisParameters.Elements)
                {
                    // A code with no matching Element member is formatted by the enum's ToString
                    // as its number.
                    var elementName = ((Element)e).ToString();
                    elements.Add(elementName);
                }
            }

            return elements;
        }

        public bool TrySetElements(List<string> elements)
        {
            var intElements = new List<int>();

            foreach (var elem in elements)
            {
                // Names that fail to parse are skipped without error, so the method returns true
                // even when some or all inputs are dropped. An empty or fully invalid list stores
                // an empty list.
                if (Enum.TryParse(elem, out Element parsedElement))
                {
                    int intElement = (int)parsedElement;
                    intElements.Add(intElement);
                }
            }

            // Codes are stored in ascending order, not in the order the names were given.
            edsAnalysisParameters.Elements = intElements.OrderBy(e => e).ToList();
            return true;
        }

        public Dictionary<string, Color> GetElementColors()
        {
            var elementColors = new Dictionary<string, Color>();

            if (edsAnalysisParameters.ElementColors != null)
            {
                foreach (var keyValuePair in edsAnalysisParameters.ElementColors)
                {
                    var elementName = ((Element)keyValuePair.Key).ToString();
                    elementColors.Add(elementName, keyValuePair.Value);
                }
            }

            return elementColors;
        }

        public bool TrySetElementColors(Dictionary<string, Color> elementColors)
        {
            var intElementColors = new Dictionary<int, Color>();

            foreach (var keyValuePair in elementColors)
            {
                if (Enum.TryParse(keyValuePair.Key, out Element parsedElement))
                {
                    int intElement = (int)parsedElement;
                    intElementColors.Add(intElement, keyValuePair.Value);
                }
            }

            // Pairs are sorted by code before the dictionary is built. The stored dictionary is a
            // new instance, so later edits to the caller's dictionary do not reach the parameters.
            edsAnalysisParameters.ElementColors = intElementColors.OrderBy(e => e.Key).ToDictionary(kv => kv.Key, kv => kv.Value);
            return true;
        }

        public bool TrySetElementsAndColors(List<string> elements, Dictionary<string, Color> elementColors)
        {
            // This short-circuits: colors are set only if TrySetElements returns true, which it
            // does as written.
            return TrySetElements(elements) && TrySetElementColors(elementColors);
        }

        private void EdsAnalysisParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the Elements property is forwarded. A change to ElementColors alone raises no
            // ElementsChanged.
            if (e.PropertyName == nameof(edsAnalysisParameters.Elements))
            {
                ElementsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            if (edsAnalysisParameters != null)
            {
                edsAnalysisParameters.PropertyChanged -= EdsAnalysisParameters_PropertyChanged;
            }
        }
    }
}
