/*
 * Visible layer that holds a measurement of a given type as a list of positions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IMeasurementLayer : IVisibleLayer, INotifyPropertyChanged, ILayerPluginInfo
    {
        MeasurementType MeasurementType { get; }
        /// <summary>
        /// The number of points a measurement needs depends on its MeasurementType.
        /// </summary>
        IList<Position> Points { get; }
    }
}
