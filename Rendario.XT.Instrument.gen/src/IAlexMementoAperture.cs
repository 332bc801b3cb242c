/*
 * Read-only memento section for an aperture that exposes a diameter, an integer index and a
 * position object, on top of the redeclared section members. Items, Find and Name are repeated
 * with new so that the vtable order inherited from IMementoSection is preserved. Every property is
 * read-only, so this interface only reports captured values.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("D77CF440-CDC2-4732-AE15-2E873ABA444B")]
    [TypeLibType(4288)]
    public interface IAlexMementoAperture : IMementoSection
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
        /// Own members start at DispId 1610809344 and increase by one, leaving the base section's
        /// IDs 1 to 3 unchanged.
        /// </summary>
        [DispId(1610809344)]
        double Diameter
        {
            [DispId(1610809344)]
            get;
        }

        [DispId(1610809345)]
        int Index
        {
            [DispId(1610809345)]
            get;
        }

        /// <summary>
        /// The position comes back as an IAlexMementoSizeXY interface pointer rather than as two
        /// doubles.
        /// </summary>
        [DispId(1610809346)]
        IAlexMementoSizeXY Position
        {
            [DispId(1610809346)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
