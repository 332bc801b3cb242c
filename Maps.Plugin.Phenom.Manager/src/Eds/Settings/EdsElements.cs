/*
 * Presents and edits the EDS target elements and their colors for one tile layer. Element names
 * map to PhenomWorld Element enum values and are stored in the acquisition parameters as integers,
 * and names that do not parse are dropped. When a job director is given and the layer already has
 * acquired tiles, changing the elements first asks the user to confirm and then queues an
 * EdsReprocessingJob for the layer.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Eds;
using System;
using System.Collections.Generic;
using System.Linq;
using PhenomWorld.Net.Edx;
using Element = PhenomWorld.Net.Edx.Element;
using System.Windows.Media;
using Maps.Plugins.Interfaces.Services.DialogService;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Common.PerseusBase;

namespace Maps.Plugin.Phenom.Manager.Eds.Settings
{
    public class EdsElements : IEdsTargetElements
    {
        private readonly IPhenomAcquisitionParameters acquisitionParams;
        private readonly IProcessingJobDirector processingJobDirector;
        private readonly IDialogService dialogService;
        private readonly ITileLayer tileLayer;

        public event EventHandler ElementsChanged;

        public EdsElements(IPhenomAcquisitionParameters acquisitionParams, ITileLayer tileLayer, IProcessingJobDirector processingJobDirector, IDialogService dialogService)
        {
            this.acquisitionParams = acquisitionParams;
            this.processingJobDirector = processingJobDirector;
            this.tileLayer = tileLayer;
            this.dialogService = dialogService;
        }

        public List<string> GetElements()
        {
            List<string> elements = new List<string>();
            // Each stored integer is cast back to Element. ToString gives the enum name, or the
            // number as text if no member has that value.
            foreach (int element in acquisitionParams.EdsParameters.Elements)
            {
                var elementName = ((Element)element).ToString();
                elements.Add(elementName);
            }

            return elements;
        }

        public bool TrySetElements(List<string> elements)
        {
            return TrySetElementsAndColorsInternal(elements);
        }

        public bool TrySetElementColors(Dictionary<string, Color> elementColors)
        {
            Dictionary<int, Color> updatedIntColorDictionary = new Dictionary<int, Color>();

            // Keys that do not parse as an Element are skipped. If two keys parse to the same
            // value, Add throws.
            foreach (var yieldElementItem in elementColors.Keys)
            {
                if (Enum.TryParse(yieldElementItem, out Element element))
                {
                    int elementAsInt = (int)element;
                    updatedIntColorDictionary.Add(elementAsInt, elementColors[yieldElementItem]);
                }
            }

            // The new map replaces the stored one wholesale and is built in ascending
            // element-number order, so keys for values 26 and 8 are inserted as 8 then 26.
            acquisitionParams.EdsParameters.ElementColors = updatedIntColorDictionary.OrderBy(e => e.Key)
                .ToDictionary(kv => kv.Key, kv => kv.Value);

            return true;
        }

        public Dictionary<string, Color> GetElementColors()
        {
            var elementItemColorMap = new Dictionary<string, Color>();
            foreach (var yieldElementItem in acquisitionParams.EdsParameters.ElementColors)
            {
                var elementColumnName = ((Element)yieldElementItem.Key).ToString();
                elementItemColorMap.Add(elementColumnName, yieldElementItem.Value);
            }

            return elementItemColorMap;
        }

        public bool TrySetElementsAndColors(List<string> elements, Dictionary<string, Color> elementColors)
        {
            return TrySetElementsAndColorsInternal(elements, elementColors);
        }

        private bool TrySetElementsAndColorsInternal(List<string> elements, Dictionary<string, Color> elementColors = null)
        {
            // The dialog is shown only when a director exists and the layer has acquired tiles.
            // Any answer other than Yes returns false before anything is stored.
            if (processingJobDirector != null && tileLayer.HasAcquiredTiles && dialogService.ShowMessage("Reprocess Tile Set", "This tile set will be reprocessed with the new set of elements.\n\nDo you wish to continue?", MessageDialog.ButtonPreset.AskYesNo, MessageDialog.DialogIcon.Question) != MessageDialog.Result.Yes)
            {
                return false;
            }

            var elementAsInt = new List<int>();
            foreach (var yieldElementItem in elements)
            {
                if (Enum.TryParse(yieldElementItem, out Element element))
                {
                    int elementEnumAsInt = (int)element;
                    elementAsInt.Add(elementEnumAsInt);
                }
            }

            // The whole list is replaced, and if no name parses, an empty list is stored.
            acquisitionParams.EdsParameters.Elements = elementAsInt;
            // Colors are written after the elements. TrySetElementColors returns true once it has
            // stored the colors, so this path continues.
            if (elementColors != null && !TrySetElementColors(elementColors))
            {
                return false;
            }

            // Reprocessing is queued under the same condition that triggered the dialog, and only
            // after the new elements are stored.
            if (processingJobDirector != null && tileLayer.HasAcquiredTiles)
            {
                processingJobDirector.QueueJob(new EdsReprocessingJob(tileLayer));
            }

            // ElementsChanged fires only on the success path.
            ElementsChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
