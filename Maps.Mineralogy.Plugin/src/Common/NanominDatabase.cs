/*
 * Works on one x-ray database context that is passed in and owned from then on: Dispose closes the
 * context's connection, disposes it and releases the x-ray database locks. Lookups throw
 * MissingDataException when rows are absent. The Add and Save helpers put entities into the
 * context's sets, and with Entity Framework these are staged until SaveChanges. The tile-offset
 * update and the spatial index rebuild write straight away.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.XrayAnalysis.SelveLixAnalysis;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Plugins.Interfaces;
using SelveLixModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.Database.Fluent;
using System.Data.Entity;

namespace Maps.Mineralogy.Plugin.Common
{
    public class NanominDatabase : INanominDatabase, IDisposable
    {
        private bool disposed;
        private IXRayDbContext db;

        public NanominDatabase(IXRayDbContext db)
        {
            this.db = db;
        }

        /// <summary>
        /// The lookup has two steps: the external Guid finds a lookup row, and that row's
        /// TileSet_Id finds the TileSet. A miss at either step throws the same message, so the
        /// message does not say which step failed.
        /// </summary>
        public TileSet GetTileSetEntry(Guid tileSetId)
        {
            var tileSetLookup = db.TileSetIdLookup.FirstOrDefault(x => x.ExternalId == tileSetId);
            if (tileSetLookup == null)
            {
                throw new MissingDataException($"Missing tile set database entry for tile set id {tileSetId}.");
            }
            var newTileSet = db.TileSets.FirstOrDefault(ts => ts.Id == tileSetLookup.TileSet_Id);
            if (newTileSet == null)
            {
                throw new MissingDataException($"Missing tile set database entry for tile set id {tileSetId}.");
            }
            return newTileSet;
        }

        public void AddTileSetEntry(TileSet newTileSetEntry)
        {
            db.TileSets.Add(newTileSetEntry);
        }

        public void SaveChanges()
        {
            db.SaveChanges();
        }

        /// <summary>
        /// Works only on a database with exactly one tile-set lookup row. Zero rows or two or more
        /// rows throw before anything is changed.
        /// </summary>
        public void UpdateTileSetId(Guid newTileSetGuid)
        {
            if (db.TileSetIdLookup.Count() != 1)
            {
                throw new InvalidOperationException("Expected there to only be one tile set within the xray database. " +
                    "Cannot update tile set id as we dont know which one to update.");
            }

            var tileSetIdLookup = db.TileSetIdLookup.FirstOrDefault();
            db.UpdateTileSetId(tileSetIdLookup.ExternalId, newTileSetGuid);
        }

        /// <summary>
        /// Deleting every spatial lookup row first makes the index rebuild from scratch instead of
        /// adding to existing entries.
        /// </summary>
        public void GenerateMeasuredPointIndex()
        {
            db.ExecuteSql(Rendario.Applications.SelveLix.Database.RawSql.DeleteAllMeasuredPointSpatialLookup);
            db.ExecuteSql(Rendario.Applications.SelveLix.Database.RawSql.GenerateMeasuredPointIndex());
        }

        /// <summary>
        /// Each corner is stored against the tile set's Id, with X and Y in metres and the
        /// remaining three values set to NaN. The rows are only added to the context here.
        /// </summary>
        public void SaveStitchedLayerCornerPositions(IEnumerable<CornerStagePosition> positions, TileSet tileSet)
        {
            foreach (var positionData in positions)
            {
                var position = StagePosition.Create(tileSet.Id, positionData.CornerPosition,
                    positionData.Position.X.Value.Meters, positionData.Position.Y.Value.Meters, double.NaN,
                    double.NaN, double.NaN);
                db.StagePositions.Add(position);
            }
        }

        /// <summary>
        /// Fiducials are keyed by the tile layer's Guid, not by a tile set Id, and their last three
        /// values are stored as NaN.
        /// </summary>
        public void SaveFiducialPositions(IEnumerable<FiducialPosition> fiducials, ITileLayer tileLayer)
        {
            foreach (var fiducial in fiducials)
            {
                var fiducialEntry = Fiducial.Create(tileLayer.Guid, fiducial.Name,
                    fiducial.Position.X.Value.Meters, fiducial.Position.Y.Value.Meters, double.NaN, double.NaN, double.NaN);
                db.Fiducials.Add(fiducialEntry);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes a second call do nothing, and a call with disposing false also
        /// does nothing. The connection is closed and disposed before the context, and the locks
        /// are released afterwards. Because db is set to null, any other method called later
        /// throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                db.DbConnection.Close();
                db.DbConnection.Dispose();
                db.Dispose();
                Rendario.Applications.SelveLix.Database.XRayDbContextFactory.ReleaseXrayDatabaseLocks();
                db = null;
                disposed = true;
            }
        }

        /// <summary>
        /// Every measured point is shifted and saved before the raw-SQL index rebuild, so the
        /// rebuilt spatial lookup is based on the stored, shifted positions.
        /// </summary>
        public void UpdateAcquisitionResultsWithTileOffset(int tileOffsetX, int tileOffsetY)
        {
            foreach (var result in db.MeasuredPoints)
            {
                result.ShiftTile(tileOffsetX, tileOffsetY);
            }
            db.SaveChanges();
            GenerateMeasuredPointIndex();
        }

        public void SaveStitchInformation(TileSet tileSet, StitchInformation stitchInformation)
        {
            db.SetStitchInformation(tileSet, stitchInformation);
        }
    }
}
