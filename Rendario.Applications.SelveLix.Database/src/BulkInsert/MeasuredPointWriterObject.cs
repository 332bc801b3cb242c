/*
 * Describes how a MeasuredPoint maps onto the MeasuredPoints table: the table name plus an ordered
 * list of 14 column definitions, each giving a column name, a DbType and a value accessor, which
 * the generic batch writer uses to build and fill its insert.
 */
using System.Collections.Generic;
using System.Data;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    public class MeasuredPointWriterObject : BatchEntityWriterObject<MeasuredPoint> 
    {
        #region Public functions
        public string TableName => "MeasuredPoints";

        public IEnumerable<BatchedInsertField<MeasuredPoint>> FieldDefinitions => MeasuredPointParameters;
        #endregion

        #region Public data members

        /// <summary>
        /// Most column names come from property names. The mask column name comes from a constant
        /// on MeasuredPoint, and the mask is written as raw binary. The represented region is split
        /// into four UInt32 columns, with Left, Top, Right and Bottom mapped to MinX, MinY, MaxX
        /// and MaxY. IsLongAcquisition is stored as Int32.
        /// </summary>
        public static readonly IEnumerable<BatchedInsertField<MeasuredPoint>> MeasuredPointParameters = new[]
        {
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.Id), DbType.Guid, mp => mp.Id),
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.TileX), DbType.Int32, mp => mp.TileX),
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.TileY), DbType.Int32, mp => mp.TileY),
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.PositionX), DbType.Int32, mp => mp.PositionX),
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.PositionY), DbType.Int32, mp => mp.PositionY),

            new BatchedInsertField<MeasuredPoint>(MeasuredPoint.RepresentedRegionMaskColumnName, DbType.Binary, mp => mp.Mask.GetRawMaskDataForBulkInsertAndYouShouldNotUseThisElsewhereWithoutCarefullyThinkingAboutItNumNuts()),

            new BatchedInsertField<MeasuredPoint>("RepresentedRegionBounds_MinX", DbType.UInt32, mp => mp.RepresentedRegion.Left),
            new BatchedInsertField<MeasuredPoint>("RepresentedRegionBounds_MinY", DbType.UInt32, mp => mp.RepresentedRegion.Top),
            new BatchedInsertField<MeasuredPoint>("RepresentedRegionBounds_MaxX", DbType.UInt32, mp => mp.RepresentedRegion.Right),
            new BatchedInsertField<MeasuredPoint>("RepresentedRegionBounds_MaxY", DbType.UInt32, mp => mp.RepresentedRegion.Bottom),

            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.RealTime), DbType.Double, mp => mp.RealTime),
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.LiveTime), DbType.Double, mp => mp.LiveTime),
            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.RawSpectrumId), DbType.Int32, mp => mp.RawSpectrumId),

            new BatchedInsertField<MeasuredPoint>(nameof(MeasuredPoint.IsLongAcquisition), DbType.Int32, mp => mp.IsLongAcquisition),
        };

        #endregion
    }
}
