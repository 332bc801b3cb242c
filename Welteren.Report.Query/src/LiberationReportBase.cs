/*
 * Defines liberation reporting types: a mineral lookup of names and densities keyed by Guid, and a
 * per-particle holder whose mineral dictionary sets its locking class. Status is derived only from
 * how many mineral keys the particle holds, so adding a key can move a particle from Liberated
 * into a locked class. The percentages stored per mineral do not affect the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;

namespace Welteren.Report.Query
{
    public class LiberationReportBase
    {
        // Internal Implementation
        #region Initialization
        public Dictionary<Guid, MineralReference> MineralData { get; } = new Dictionary<Guid, MineralReference>();

        /// <summary>
        /// The protected constructor means instances can only be created through derived types.
        /// </summary>
        protected LiberationReportBase() { }
        #endregion

        // Public Interface
        #region Data Structures
        public class MineralReference
        {
            public string Name { get; internal set; }
            public double Density { get; internal set; }
        }

        public class ParticleLiberationThingy
        {
            /// <summary>
            ///     Container for mineral data.  Key (Guid) points to an object containing detailed mineral information.
            /// </summary>
            /// <remarks>
            ///  Particle is liberated if the key Count == 1.  the containing mineral is the only mineral key present.
            /// </remarks>
            public readonly Dictionary<Guid, MineralLiberationPercentages> MineralLiberation =
                new Dictionary<Guid, MineralLiberationPercentages>();

            public ParticleLiberationThingy(Guid particleId) { }

            // Summary

            public double TotalWeight { get; }
            public double TotalArea { get; }
            public double TotalPerimeter { get; }

            // Class Instance Methods / Properties

            public LockingLiberation Status
            {
                get
                {
                    // Counts of 1 to 3 are cast directly because the enum values 1 to 3 equal
                    // those counts. For example, two mineral keys give (LockingLiberation)2, which
                    // is BinaryLocked. Zero keys, or four or more, fall to the default and report
                    // ComplexLocked.
                    switch (MineralLiberation.Count)
                    {
                        case 1:
                        case 2:
                        case 3:
                            return (LockingLiberation) MineralLiberation.Count;
                        default:
                            return LockingLiberation.ComplexLocked;
                    }
                }
            }

            public enum LockingLiberation
            {
                /// <summary>
                /// These numeric values must stay equal to the mineral counts, because Status casts
                /// the count straight to this enum.
                /// </summary>
                Liberated = 1,
                BinaryLocked = 2,
                TernaryLocked = 3,
                ComplexLocked = 4
            }

            public struct MineralLiberationPercentages
            {
                public double LiberationPercentByAreaPercent;
                public double LiberationPercentByFreeSurface;
            }
        }
        #endregion
    }
}
