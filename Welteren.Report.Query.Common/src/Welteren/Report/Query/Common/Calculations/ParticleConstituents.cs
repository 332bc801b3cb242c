/*
 * Splits one particle's minerals into major and minor constituents and derives a locking or
 * liberation category for each. The constructor ranks the minerals by the share that the supplied
 * function gives them, largest first. It puts minerals into the major set until the running share
 * reaches the threshold, and every mineral after that goes into the minor set. Both categories are
 * then computed from the size of the major set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.Report.Query.Common.Calculations;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;

namespace Welteren.Report.Query.Common.Calculations
{
    internal class ParticleConstituents
    {
        public enum ConstituentType
        {
            Major,
            Minor
        }

        /// <summary>
        /// This holds the same set instances as the two private properties, so it always reflects
        /// their contents.
        /// </summary>
        public Dictionary<ConstituentType, HashSet<SecondaryListEntryId>> ConstituentsByCategory { get; }

        private HashSet<SecondaryListEntryId> MajorParticleConstituents { get; } =
            new HashSet<SecondaryListEntryId>();

        private HashSet<SecondaryListEntryId> MinorParticleConstituents { get; } =
            new HashSet<SecondaryListEntryId>();

        public IEnumerable<SecondaryListEntryId> AllMineralsInParticle =>
            MajorParticleConstituents.Concat(MinorParticleConstituents);

        public IReportingParticle Source { get; }

        public ParticleConstituents(Percentage lockingThreshold, IReportingParticle particle,
            Func<IReportingParticle, SecondaryListEntryId, Percentage> lockingFunc)
        {
            ConstituentsByCategory = new Dictionary<ConstituentType, HashSet<SecondaryListEntryId>>
            {
                [ConstituentType.Major] = MajorParticleConstituents,
                [ConstituentType.Minor] = MinorParticleConstituents
            };

            Source = particle;

            var mineralIds = particle?.MineralsWithinParticleIds;

            // A null particle also lands here, because the null-conditional leaves mineralIds
            // null, and it throws ArgumentException.
            if (mineralIds == null || !mineralIds.Any())
            {
                throw new ArgumentException("Expected to have >=1 grains in particle");
            }

            // OrderByDescending is stable, so minerals with equal shares keep their original
            // order.
            var result =
                mineralIds
                    .Select(id => new { Id = id, ParticlePercent = lockingFunc(particle, id) })
                    .OrderByDescending(o => o.ParticlePercent.Value)
                    .ToList();

            var majorCategory = MajorParticleConstituents;
            var sum = Percentage.Zero();

            // Each id is added before the threshold check, so the mineral that brings the sum to
            // the threshold stays major. For example, with an 80% threshold and shares 60, 30 and
            // 10, the first two are major (sum 90) and the last is minor. That leaves at least one
            // major mineral.
            foreach (var item in result)
            {
                majorCategory.Add(item.Id);
                sum.Add(item.ParticlePercent);
                if (sum >= lockingThreshold)
                {
                    majorCategory = MinorParticleConstituents;
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an id that is in neither set.
        /// </summary>
        public LockingLiberationCategory GetLockingStatusBySecondaryListId(SecondaryListEntryId id)
        {
            if (MajorParticleConstituents.Contains(id))
            {
                return MajorConstituentLockingStatus;
            }

            if (MinorParticleConstituents.Contains(id))
            {
                return MinorConstituentLockingStatus;
            }

            throw new KeyNotFoundException($"Could not find mineral {id} in particle");
        }

        public LockingLiberationCategory GetLockingStatusByConstituentType(ConstituentType type)
        {
            switch (type)
            {
                case ConstituentType.Major:
                    return MajorConstituentLockingStatus;
                case ConstituentType.Minor:
                    return MinorConstituentLockingStatus;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Following the example above, two major minerals give BinaryLocked, and four or more give
        /// ComplexLocked.
        /// </summary>
        private LockingLiberationCategory MajorConstituentLockingStatus
        {
            get
            {
                switch (MajorParticleConstituents.Count)
                {
                    case 1:
                        return LockingLiberationCategory.Liberated;
                    case 2:
                        return LockingLiberationCategory.BinaryLocked;
                    case 3:
                        return LockingLiberationCategory.TernaryLocked;
                    default:
                        return LockingLiberationCategory.ComplexLocked;
                }
            }
        }

        private LockingLiberationCategory MinorConstituentLockingStatus
        {
            get
            {
                // This counts the major minerals plus the minor one itself, so in the 60/30/10
                // example the minor mineral is TernaryLocked. Case 1 arises only when the major
                // set is empty.
                switch (MajorParticleConstituents.Count + 1)
                {
                    case 1:
                        throw new InvalidOperationException("The major constituents is always expected to contain 1 grain");
                    case 2:
                        return LockingLiberationCategory.BinaryLocked;
                    case 3:
                        return LockingLiberationCategory.TernaryLocked;
                    default:
                        return LockingLiberationCategory.ComplexLocked;
                }
            }
        }
    }
}
