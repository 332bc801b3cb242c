/*
 * Read-only memento section for beam deceleration: an availability flag, a mode flag, landing
 * energy, immersion ratio and two stage bias values. As with the other sections, Items, Find and
 * Name are redeclared with new so that the vtable matches IMementoSection before the section's own
 * DispIds start. All properties are getters only.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("372156B1-4707-49FB-8039-98B14AB2BCA1")]
    [TypeLibType(4288)]
    public interface IAlexMementoBeamDeceleration : IMementoSection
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
        /// Availability and mode are separate flags, so a caller can read whether the feature
        /// exists independently of whether it is switched on.
        /// </summary>
        [DispId(1610809344)]
        bool Available
        {
            [DispId(1610809344)]
            get;
        }

        [DispId(1610809345)]
        bool ModeOn
        {
            [DispId(1610809345)]
            get;
        }

        /// <summary>
        /// The four numeric properties that follow are doubles on consecutive DispIds, 1610809346
        /// to 1610809349, and must keep that numbering.
        /// </summary>
        [DispId(1610809346)]
        double LandingEnergy
        {
            [DispId(1610809346)]
            get;
        }

        [DispId(1610809347)]
        double ImmersionRatio
        {
            [DispId(1610809347)]
            get;
        }

        [DispId(1610809348)]
        double StageBias
        {
            [DispId(1610809348)]
            get;
        }

        [DispId(1610809349)]
        double FineStageBias
        {
            [DispId(1610809349)]
            get;
        }
    }

}
