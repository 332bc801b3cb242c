/*
 * Recomputes the stored TotalCounts value of each reference spectrum as the sum of its channel
 * counts. A first queued callback reads each TotalCounts SpectrumProperty Id, as an SQL literal,
 * with its spectrum's ChannelCounts blob. It unzips the blob into a list of ints, sums it and keys
 * the sum by Id. A second callback then writes each sum into that property's ValueDouble.
 */
using System.Collections.Generic;
using System.Linq;
using FluentMigrator;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201508061127)]
    public class UpdateTotalCountsValues : MeltetraMigration
    {
        public override void Up()
        {
            var channelCountsSpectrumPropSql = "SELECT DISTINCT quote('SpectrumProperty'.'Id'), 'MineralReferenceSpectra'.'ChannelCounts' from " +
                                                "'MineralReferenceSpectra', 'SpectrumProperty', 'PropertyDescriptor' " +
                                                "WHERE 'SpectrumProperty'.'Spectrum_Id' = 'MineralReferenceSpectra'.'Id' " +
                                                "AND 'SpectrumProperty'.'PropertyDescriptor_Id' = 'PropertyDescriptor'.'Id' " +
                                                "AND 'PropertyDescriptor'.'Name' = 'TotalCounts'";
            var totalCountsBySpectrumProp = new Dictionary<string, int>();
            Execute.WithConnection((c, t) =>
            {
                using (var cm = c.CreateCommand())
                {
                    cm.Transaction = t;
                    cm.CommandText = channelCountsSpectrumPropSql;
                    using (var reader = cm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // With a null buffer GetBytes returns the field's length, used to size
                            // the array read next.
                            var streamLen = reader.GetBytes(1, 0, null, 0, int.MaxValue);
                            // The buffer holds the whole stored blob, which is handed to Unzip.
                            var data = new byte[streamLen];
                            reader.GetBytes(1, 0, data, 0, data.Length);

                            // For counts 3, 5 and 2 the total is 10; a sum past int.MaxValue makes
                            // Sum throw OverflowException.
                            var totalCounts = GZip.Unzip<IReadOnlyList<int>>(data).Sum();
                            // Add throws if the same Id is read twice.
                            totalCountsBySpectrumProp.Add(reader.GetString(0), totalCounts);
                        }
                    }
                }
            });
            Execute.WithConnection((c, t) =>
            {
                // Runs at migration time, after the first callback has filled the dictionary; when
                // Up returns it is still empty.
                foreach (var item in totalCountsBySpectrumProp)
                {
                    var sql = "UPDATE SpectrumProperty SET ValueDouble = " + item.Value + " WHERE Id = " + item.Key;
                    using (var cm = c.CreateCommand())
                    {
                        cm.Transaction = t;
                        cm.CommandText = sql;
                        cm.ExecuteNonQuery();
                    }
                }
            });
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
