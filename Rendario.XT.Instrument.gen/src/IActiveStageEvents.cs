/*
 * Dispatch-only event interface: the source calls ActiveStageChanged, DispId 1, on each sink with
 * the new StageType.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("404BBAA9-3E9C-452F-A2C1-A13540A81880")]
    [InterfaceType(2)]
    [TypeLibType(0x1000)]
    public interface IActiveStageEvents
    {
        [DispId(1)]
        void ActiveStageChanged(StageType stage);
    }

}
