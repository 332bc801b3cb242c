/*
 * Declares a COM interface that sets a dynamic contrast mode as the target value. The call type
 * defaults to the enum's zero value.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComImport()]
   [Guid("473CD713-CD73-4794-9242-C4E1463BA7A4")]
   [TypeLibType(4160)]
   public interface IControlItemDynamicContrastMode
   {
        [DispId(1)]
        void SetTargetValue([In]enDynamicContrastMode enState, [In]enCallType CallType = default(enCallType));
    };
}
