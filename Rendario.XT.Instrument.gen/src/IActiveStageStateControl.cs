/*
 * Dual interface that requests a target enActiveStageState. If CallType is omitted, it becomes the
 * enum's zero value.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("C9A9910F-C7DB-4B15-BA82-9F4840368CE2")]
    [TypeLibType(4160)]
    public interface IActiveStageStateControl
    {
        [DispId(1)]
        void SetTargetValue([In] enActiveStageState State, [In] enCallType CallType = default(enCallType));
    }

}
