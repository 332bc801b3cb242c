/*
 * Declares a COM interface that sets a detector type as the target value. The call type defaults
 * to the enum's zero value.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComImport()]
   [Guid("B87703F3-DB47-4B79-9EE6-42E13388B98C")]
   [TypeLibType(4160)]
   public interface IControlItemDetectorType
   {
        [DispId(1)]
        void SetTargetValue([In]enDetectorType enState, [In]enCallType CallType = default(enCallType));
    };
}
