/*
 * Loads a tileset's particles and a secondary list from a reporting database, matches them into
 * secondary-list aggregates, and passes those aggregates to a liberation factory and a locking
 * factory. All of the work runs in the constructor. First the fields are stored. Then particles
 * and the list are read through a single database factory instance and the aggregate is computed
 * from both. Only after that are the two report factories built, since both take the aggregate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.Calculations;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query
{
    public class SecondaryReportFactoryFactory
    {
        public LiberationFactory LiberationFactory { get; private set; }
        public LockingFactory LockingFactory { get; private set; }

        /// <summary>
        /// Represents the raw particle information contained by a tileset.  It should not be assumed to be in any
        /// particular secondary list.
        /// </summary>
        public IReadOnlyList<IParticleInfo> OriginalParticles { get; private set; }

        /// <summary>
        /// This is what we're generating reports from.  This is the secondary list info.
        /// </summary>
        public ISecondaryList SecondaryList { get; private set; }

        /// <summary>
        /// This is the results from matching the tileset with the secondary list from the database
        /// </summary>
        public ISecondaryParticles SecondaryListAggregates { get; private set; }

        public SecondaryReportFactoryFactory(Func<IReportingDatabaseFactory> reportingDatabaseCreator, Guid tilesetId,
            SecondaryListId liberationSecondaryListId,
            int maxParticles = int.MaxValue)
        {
            // These assignments must come before loading, because LoadParticles and
            // LoadSecondaryList read these fields.
            _maxParticles = maxParticles;
            _liberationSecondaryListId = liberationSecondaryListId;
            _tilesetId = tilesetId;

            LoadParticlesAndSecondaryLists(reportingDatabaseCreator);
            CreateReportFactories();
        }

        /// <summary>
        /// Wraps the context in a delegate, so the ReportingDatabaseFactory is created only when
        /// the main constructor runs its load step.
        /// </summary>
        public SecondaryReportFactoryFactory(IXRayDbContext context, Guid tilesetId, SecondaryListId liberationSecondaryListId, int maxParticles = int.MaxValue)
            : this(() => new ReportingDatabaseFactory(context), tilesetId, liberationSecondaryListId, maxParticles)
        {
        }

        protected IReadOnlyList<IParticleInfo> LoadParticles(IReportingDatabaseFactory reportingDatabaseFactory) =>
            reportingDatabaseFactory.ReadParticles(_tilesetId, _maxParticles);

        protected ISecondaryList LoadSecondaryList(IReportingDatabaseFactory reportingDatabaseFactory)
        {
            ISecondaryList liberationSecondaryList = null;

            var secondaryLists = reportingDatabaseFactory.SecondaryLists;
            // A null id skips the lookup, and a non-null id that matches no list also leaves the
            // result null. Either way the method falls back to the default ungrouped list, and
            // First throws if that list is also absent.
            if (_liberationSecondaryListId != null)
            {
                liberationSecondaryList = secondaryLists.FirstOrDefault(o => o.Id == _liberationSecondaryListId);
            }

            // Didn't find a specific?  Fall back to the default ungrouped list.
            return liberationSecondaryList ?? secondaryLists.First(o => o.Id == SecondaryListId.DefaultIdForUngroupedSecondaryList);
        }

        /// <summary>
        /// Needs OriginalParticles and SecondaryList to be set first. It replaces
        /// SecondaryListAggregates with a fresh result.
        /// </summary>
        protected void ComputeSecondaryListAggregate()
        {
            var reportingParticleFactory = new ReportingParticleFactory();

            var secondaryListResultFactory = new SecondaryListResultFactory();
            SecondaryListAggregates =
                secondaryListResultFactory.CreateSecondaryListResult(SecondaryList, OriginalParticles,
                    reportingParticleFactory);
        }

        private void LoadParticlesAndSecondaryLists(Func<IReportingDatabaseFactory> reportingDatabaseCreator)
        {
            // The creator delegate is invoked once, so both reads below use the same database
            // factory.
            var reportingDatabaseFactory = reportingDatabaseCreator();

            OriginalParticles = LoadParticles(reportingDatabaseFactory);
            SecondaryList = LoadSecondaryList(reportingDatabaseFactory);

            ComputeSecondaryListAggregate();
        }

        private void CreateReportFactories()
        {
            // Both factories receive the same aggregate object, so this must run after
            // ComputeSecondaryListAggregate.
            LiberationFactory = new LiberationFactory(SecondaryListAggregates);
            LockingFactory = new LockingFactory(SecondaryListAggregates);
        }

        private readonly int _maxParticles;
        private readonly SecondaryListId _liberationSecondaryListId;
        private Guid _tilesetId;
    }
}
