/*
 * Moves measured-point region masks from a serialized 3-D byte array to an LZ4-compressed
 * bitfield, all on one connection and transaction. Up first reads every non-null mask, starting a
 * background encoding task for each row as it is read, then renames the column, then writes each
 * encoded result under the new name. The read must come before the rename because its SELECT names
 * the old column. The writes wait on each task in turn, so encoding overlaps with the rename and
 * with earlier updates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.Compression;
using FluentMigrator;
using FluentMigrator.Runner;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.EmguOpenCv;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202109061216)]
    public class MeasuredPointMaskCompression : Migration
    {
        const string TableName = "MeasuredPoints";
        const string ExistingColumnName = "RepresentedRegionMask";
        const string NewColumnName = "RepresentedRegionMaskBitfieldLZ4";

        static readonly LZ4Compressor lz4Compress = new LZ4Compressor();

        /// <summary>
        /// Carries one row through the migration: the id and raw bytes read from the database, the
        /// bounds rebuilt from the four bound columns, and the task producing the compressed
        /// replacement.
        /// </summary>
        private struct MeasuredPointMask
        {
            public Guid Id;
            public byte[] EncodedMaskOriginal;
            public Rectangle Bounds;
            public Task<byte[]> EncodedMaskFinalTask;
        }

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                var masksToReplace = FindMeasuredPointMasksToReplace(c,t);
                
                RenameMaskColumnName(c,t);

                UpdateMasks(c,t, masksToReplace);
            });
        }

        ICollection<MeasuredPointMask> FindMeasuredPointMasksToReplace(IDbConnection c, IDbTransaction t)
        {
            var selectSql = "SELECT ID,RepresentedRegionMask,RepresentedRegionBounds_MinX,RepresentedRegionBounds_MaxX,RepresentedRegionBounds_MinY,RepresentedRegionBounds_MaxY from MeasuredPoints where RepresentedRegionMask is not null";

            LinkedList<MeasuredPointMask> masksToReplace = new LinkedList<MeasuredPointMask>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = selectSql;
                cmd.Transaction = t;

                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var minX = r.GetInt32(2);
                        var maxX = r.GetInt32(3);
                        var minY = r.GetInt32(4);
                        var maxY = r.GetInt32(5);
                        // Bounds are stored as min/max pairs, so width and height are the
                        // differences; for example MinX 10 and MaxX 26 give a width of 16.
                        var bounds = new Rectangle(minX, minY, maxX - minX, maxY - minY);
                        var mask = new MeasuredPointMask()
                        {
                            Id = r.GetGuid(0),
                            EncodedMaskOriginal = (byte[])r.GetValue(1),
                            Bounds = bounds,
                        };

                        // Encoding starts here, once per row, so it runs while later rows are
                        // still being read.
                        mask.EncodedMaskFinalTask = StartEncodingMask(mask);
                        
                        masksToReplace.AddLast(mask);
                    }
                }
            }

            return masksToReplace;
        }

       
        static Task<byte[]> StartEncodingMask(MeasuredPointMask mp)
        {
            return Task.Run(() =>
            {

                // The code treats dimension 0 as height, dimension 1 as width and dimension 2 as
                // depth.
                var mask3d = mp.EncodedMaskOriginal.DeserialseToMultiDimensionalArray();
                var height = mask3d.GetLength(0);
                var width = mask3d.GetLength(1);
                var depth = mask3d.GetLength(2);

                //The file format which this migration converts is buggy, and originally if a mask 
                // was ever resized to remove masks down to non-multiple of 8 dimensions, it would
                // have the wrong dimensions recorded.
                //This code fixes that bug at the time of migration
                var size = EmguOpenCvConstants.GetImageSizeByteFromBounds(mp.Bounds);
                if (size.Height != height || size.Width != width)
                {
                    mask3d = FixWeirdDodgyMaskThatIDontUnderstand(mask3d, size);
                }

                // BitArray holds one bit per boolean entry, so a 64-entry mask takes 64 bits, 8
                // bytes, before LZ4 runs.
                var mask1da = mask3d.ConvertMask3DarrayTo1DBoolArray();
                var bitArray = new BitArray(mask1da);
                var bitfield = bitArray.CopyToByteArray();

                var read = lz4Compress.Compress(bitfield);

                var bitArrayPacked = read.GetBuffer();

                mp.EncodedMaskOriginal = null; //Null to allow Garbage collection

                return bitArrayPacked;
            });
        }

        /// <summary>
        /// Copies the first depth layer of src into a new array of the expected height and width,
        /// one channel deep; any cells of dest beyond the source's extent stay zero.
        /// </summary>
        static byte[,,] FixWeirdDodgyMaskThatIDontUnderstand(byte[,,] src, Size expectedMaskSize)
        {
            var height = src.GetLength(0);
            var width = src.GetLength(1);

            byte[,,] dest = new byte[expectedMaskSize.Height, expectedMaskSize.Width, 1];
            for (int j = 0; j < width; j++)
            {
                for (int i = 0; i < height; i++)
                {
                    dest[i, j, 0] = src[i, j, 0];
                }
            }
            return dest;
        }

        private void RenameMaskColumnName(IDbConnection c, IDbTransaction t)
        {
            // A column rename keeps the existing values in place under the new name until
            // UpdateMasks overwrites each row.
            var sql = RawSqlMigrations.RenameColumnOnTable(TableName, ExistingColumnName, NewColumnName);

            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        void UpdateMasks(IDbConnection c, IDbTransaction t, ICollection<MeasuredPointMask> masksToReplace)
        {
            using (var cmd = c.CreateCommand())
            {
                // One command is reused for every row; its parameters are cleared and added again
                // on each pass.
                cmd.CommandText = $"UPDATE {TableName} SET {NewColumnName} = @representedregionmask WHERE ID = @id;";
                cmd.Transaction = t;
                foreach (var m in masksToReplace)
                {
                    var id = m.Id;
                    var mask = m.EncodedMaskFinalTask;

                    // Blocks until this row's encoding task finishes; if the task failed, Wait
                    // throws and the remaining updates are not run.
                    mask.Wait();
                    var actualMask = mask.Result;

                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(new SQLiteParameter("@representedregionmask", DbType.Binary) { Value = actualMask });
                    cmd.Parameters.Add(new SQLiteParameter("@id", DbType.Guid) { Value = id });

                    cmd.ExecuteNonQuery();
                }
            }
        }


        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
