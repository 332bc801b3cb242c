/*
 * Reads palettes: the default palette, and all palettes as an observable collection.
 */
using System.Collections.ObjectModel;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Meltetra.Business
{
    public interface ICategoryPaletteBusiness
    {
        Palette GetDefault();
        ObservableCollection<Palette> GetAll();
    }
}
