/*
 * Read-only memento section that reports captured detector values: availability and activity
 * flags, contrast, brightness, gain, offset, minimum dwell time and a settings string. Items, Find
 * and Name are redeclared with new so that the vtable keeps IMementoSection's layout ahead of the
 * section's own properties. All values are getters only, so nothing can be changed through this
 * interface.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("4C52CCCE-573E-43F8-99DA-CEB988B17336")]
    [TypeLibType(4288)]
    public interface IAlexMementoBSD : IMementoSection
    {
        [DispId(1)]
        new IMementoItems Items
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IMementoItem Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Name([In][MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

        /// <summary>
        /// The section's own properties use consecutive DispIds from 1610809344, which must match
        /// the type library exactly.
        /// </summary>
        [DispId(1610809344)]
        bool Available
        {
            [DispId(1610809344)]
            get;
        }

        [DispId(1610809345)]
        bool Active
        {
            [DispId(1610809345)]
            get;
        }

        [DispId(1610809346)]
        double Contrast
        {
            [DispId(1610809346)]
            get;
        }

        [DispId(1610809347)]
        double Brightness
        {
            [DispId(1610809347)]
            get;
        }

        [DispId(1610809348)]
        double Gain
        {
            [DispId(1610809348)]
            get;
        }

        [DispId(1610809349)]
        double Offset
        {
            [DispId(1610809349)]
            get;
        }

        /// <summary>
        /// MinimumDwellTime is a double getter like the other numeric properties; its unit is not
        /// stated here.
        /// </summary>
        [DispId(1610809350)]
        double MinimumDwellTime
        {
            [DispId(1610809350)]
            get;
        }

        /// <summary>
        /// Settings is marshalled as a BSTR, so the caller receives a managed string copy.
        /// </summary>
        [DispId(1610809351)]
        string Settings
        {
            [DispId(1610809351)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

}
