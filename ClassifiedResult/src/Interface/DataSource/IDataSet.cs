/*
 * Contracts for a tiled image data set with a pixel scale and a name, and for a mineralogy data
 * set that groups a Bse set, mineral sets keyed by string, element sets keyed by int, and an
 * unclassified set.
 */
using System.Collections.Generic;

namespace ClassifiedResult.Interface.DataSource
{
    public interface IDataSet
    {
        long Width { get; }
        long Height { get; }
        double MicronsPerPixel { get; }
        ITileProvider TileProvider { get; }
        string Name { get; set; }
    }

    public interface IMineralogyDataSet
    {
        long Width { get; }
        long Height { get; }
        double MicronsPerPixel { get; }

        IDataSet Bse { get; }
        IReadOnlyDictionary<string, IDataSet> Minerals { get; }
        IReadOnlyDictionary<int, IDataSet> Elements { get; }
        IDataSet Unclassified { get; }
    }
}
