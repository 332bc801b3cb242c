/*
 * Wraps a COM patterning object; State reports its current state through an out parameter.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface((short) 0), Guid("F67C5F50-A6F8-4880-9298-A31AEFBFD5D0"), ComImport]
    public class PatterningClass : IPatterning, Patterning
    {
        /// <summary>
        /// The state comes back through the out parameter, not a return value.
        /// </summary>
        [DispId(5)]
        public virtual extern void State(out enPatterningState State);
    }
}
