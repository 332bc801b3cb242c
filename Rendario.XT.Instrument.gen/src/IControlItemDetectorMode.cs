/*
 * Declares a COM interface that sets a detector mode as the target value. The call type defaults
 * to the enum's zero value.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComImport()]
   [TypeLibType(4160)]
   [Guid("F291968D-52E5-4566-A425-B44062193C45")]
   public interface IControlItemDetectorMode
   {
        [DispId(1)]
        void SetTargetValue([In]enDetectorMode enState, [In]enCallType CallType = default(enCallType));
    };
}
