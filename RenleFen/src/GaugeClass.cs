/*
 * Declares a COM-imported gauge class whose SetPressure is an extern call forwarded to the COM
 * object, with the double passed in by value; gauge events arrive through IGaugeEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenleFen
{
   [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6DCF23EF-F906-473E-95C2-BC4F09A5177C")]
   [ComSourceInterfaces("RenleFen.IGaugeEvents\0\0")]
   public partial class GaugeClass : IGauge, Gauge, IGaugeEvents_Event, IGaugeTest
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void SetPressure([In] double val);
    }
}
