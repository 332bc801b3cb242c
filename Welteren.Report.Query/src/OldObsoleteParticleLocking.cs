/*
 * Classifies a particle's locking state from the number of entries in its inherited mineral value
 * dictionary. One, two or three minerals map to the enum value with that number.
 */
using System;

namespace Welteren.Report.Query
{
    [Obsolete]
    public class OldObsoleteParticleLocking : ParticleMineralValueBase
    {
        // Internal Implementation

        #region Initialization
        public OldObsoleteParticleLocking(Guid particleGuid) : base(particleGuid) { }
        #endregion

        // Public Interface
        #region Identification
        public enum LockingLiberation
        {
            Liberated = 1,
            BinaryLocked = 2,
            TernaryLocked = 3,
            ComplexLocked = 4
        }
        #endregion

        #region Properties
        public LockingLiberation Status
        {
            get
            {
                // Three minerals cast to TernaryLocked. Zero entries, or more than three, both
                // yield ComplexLocked.
                switch (MineralValue.Count)
                {
                    case 1:
                    case 2:
                    case 3:
                        return (LockingLiberation) MineralValue.Count;
                    default:
                        return LockingLiberation.ComplexLocked;
                }
            }
        }
        #endregion
    }
}
