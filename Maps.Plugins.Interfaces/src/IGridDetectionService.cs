/*
 * Tracks grid tile layers and the squares detected on them, keyed by tile-layer Guid and enabled
 * per plugin through Activate and IsActive. Detected squares are added as FovRectangle sets, can
 * be queried and cleared per layer, and a grid layer can be applied as a mask to another tile
 * layer asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IGridDetectionService
    {
        bool IsActive(Guid pluginGuid);
        void Activate(Guid pluginGuid);

        IList<ITileLayer> GetGridTileLayers();

        void AddSquaresDetectedOnLayer(Guid tileLayerGuid, IEnumerable<FovRectangle> detectedGrids);

        bool IsLayerWithDetectedSquares(Guid tileLayerGuid);

        /// <summary>
        /// Takes a progress callback that receives a number and a text, plus nbMaxProgress, and
        /// returns a double.
        /// </summary>
        double ClearSquaresDetected(Guid tileLayerGuid, Action<double, string> updateProgress, double nbMaxProgress);

        Task ApplyGridMaskAsync(ITileLayer tileLayer, ITileLayer gridTileLayer);

        event EventHandler GridTileLayersChanged;
    }
}
