/*
 * Reconciles the 'Certification' property descriptor, whose Id may be stored as an upper-case Guid
 * string or as a blob, and gives each mineral reference spectrum a certification value.
 * RemoveAndAdd runs the steps in order on one connection and transaction. It copies a text-keyed
 * row to a blob-keyed row, repoints SpectrumProperty rows from the text Id to the blob Id when
 * both exist, and deletes the text-keyed row. It inserts a blob-keyed descriptor if none is named
 * 'Certification', then adds a true value for each reference spectrum lacking one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    internal static class FixTextGuidCertificationRecord
    {
        private static readonly Guid CertificationPropertyDescriptorToDeleteGuid =
            Guid.Parse("6371D28F-57AC-4F01-A49D-AD7E0A35C8BB");

        /// <summary>
        /// A SQLite blob literal spliced straight into SQL text. The queries use it to match the
        /// blob-keyed descriptor row, while the upper-case string of the Guid above matches the
        /// text-keyed row.
        /// </summary>
        private static readonly string CertificationPropertyDescriptorGuidAsBinary =
            "x'8Fd27163AC57014FA49DAD7E0A35C8BB'";

        public static void RemoveAndAdd(IDbConnection connection, IDbTransaction transaction)
        {
            // A text-only descriptor first gets a binary copy, so its spectrum properties can be
            // moved onto it.
            CopyTextCertificationGuidToBinaryIfMissing(connection, transaction);

            // After the copy, both rows exist whenever a text-keyed row existed, so this is false
            // only when there is no text-keyed row to repoint from.
            if (AreBothBinaryAndTextCertificationPropertyDescriptorGuidsPresent(connection, transaction))
            {
                MoveGuidsFromBinaryToText(connection, transaction);
            }

            // Runs whether or not a text-keyed row exists; with none, the DELETE matches nothing.
            DeleteTextBasedCertificationGuid(connection, transaction);
            AddBinaryCertificationGuidIfNotExists(connection, transaction);
        }

        private static void CopyTextCertificationGuidToBinaryIfMissing(IDbConnection connection, IDbTransaction transaction)
        {
            // INSERT ... SELECT copies every column except Id from the text-keyed row. With no
            // text-keyed row the SELECT yields nothing, and NOT EXISTS stops a second blob-keyed
            // row from being added.
            string sqlText =
                "INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange) " +
                "SELECT @binaryGuid, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange " +
                "FROM PropertyDescriptor WHERE Id = @textGuid " +
                "AND NOT EXISTS (SELECT 1 FROM PropertyDescriptor WHERE Id = @binaryGuid)";

            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = sqlText;
                // Bound as DbType.Guid, so the copy gets the binary form of the Guid.
                sqlCommand.Parameters.Add(new SQLiteParameter("@binaryGuid", System.Data.DbType.Guid)
                    {Value = CertificationPropertyDescriptorToDeleteGuid});
                // Guid.ToString gives lower case, so ToUpper is needed to match a row stored as
                // "6371D28F-57AC-4F01-A49D-AD7E0A35C8BB"; an Id stored in lower case would not
                // match.
                sqlCommand.Parameters.Add(new SQLiteParameter("@textGuid", System.Data.DbType.String)
                    {Value = CertificationPropertyDescriptorToDeleteGuid.ToString().ToUpper()});
                sqlCommand.ExecuteNonQuery();
            }
        }

        private static void MoveGuidsFromBinaryToText(IDbConnection connection, IDbTransaction transaction)
        {
            // The subselect returns the blob Id itself, so every SpectrumProperty whose descriptor
            // Id equals the upper-case text string is pointed at the blob-keyed row. The caller
            // runs this only when that row exists, so the subselect does not yield NULL here.
            string sqlText =
                $"UPDATE SpectrumProperty SET PropertyDescriptor_Id = " +
                $"(SELECT Id FROM PropertyDescriptor WHERE Id = {CertificationPropertyDescriptorGuidAsBinary}) " +
                $"WHERE PropertyDescriptor_Id = '{CertificationPropertyDescriptorToDeleteGuid.ToString().ToUpper()}'";

            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = sqlText;
                sqlCommand.ExecuteNonQuery();
            }
        }

        private static bool AreBothBinaryAndTextCertificationPropertyDescriptorGuidsPresent(IDbConnection connection,
            IDbTransaction transaction)
        {
            string sqlText =
                $"SELECT COUNT(*) FROM PropertyDescriptor WHERE Id IN ({CertificationPropertyDescriptorGuidAsBinary}, " +
                $"'{CertificationPropertyDescriptorToDeleteGuid.ToString().ToUpper()}')";

            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = sqlText;
                // SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
                long total = (long) sqlCommand.ExecuteScalar();
                // A count of 2 is taken to mean both forms of the Id are present; 0 or 1 skips the
                // repointing.
                return total == 2;
            }
        }

        public static void DeleteTextBasedCertificationGuid(IDbConnection connection, IDbTransaction transaction)
        {
            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText =
                    $"DELETE FROM PropertyDescriptor WHERE Id = '{CertificationPropertyDescriptorToDeleteGuid.ToString().ToUpper()}'";
                sqlCommand.ExecuteNonQuery();
            }
        }

        public static void AddBinaryCertificationGuidIfNotExists(IDbConnection connection,
            IDbTransaction transaction)
        {
            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                // NOT EXISTS checks the Name, not the Id, so any existing 'Certification'
                // descriptor, including the blob-keyed copy made earlier, skips this insert. The
                // parameter is bound as DbType.Guid, giving the blob-keyed form.
                sqlCommand.CommandText =
                    @"
INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange)
SELECT @guid, 'Certification', 1, '', 0, 0, 1, 0, null, null, null
WHERE NOT EXISTS (SELECT 1 FROM PropertyDescriptor WHERE Name = 'Certification');";
                sqlCommand.Parameters.Add(new SQLiteParameter("@guid", System.Data.DbType.Guid)
                    {Value = CertificationPropertyDescriptorToDeleteGuid});
                sqlCommand.ExecuteNonQuery();
            }

            // Read before the insert command is built; an empty MineralReferenceSpectra table
            // leaves the loop below with nothing to do.
            var spectrumIds = GetMineralReferenceSpectraId(connection, transaction);

            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                // Inserts one row per descriptor named 'Certification', with ValueBoolean 1. NOT
                // EXISTS skips a spectrum that already has a value for that descriptor, so running
                // this twice adds no duplicates.
                sqlCommand.CommandText =
                    @"INSERT INTO spectrumproperty (Id, Spectrum_Id, ValueBoolean, PropertyDescriptor_Id)
                                            SELECT @newId, @spectrumId, 1, pd.Id
                                            FROM propertydescriptor pd
                                            WHERE name = @certification
                                            AND NOT EXISTS (
                                                SELECT * FROM spectrumproperty
                                                WHERE spectrum_id = @spectrumId
                                                AND propertydescriptor_id = pd.Id)";


                // The three parameters are added once and only their values change inside the
                // loop, so one command serves every spectrum.
                var paramGuid    = new SQLiteParameter("@newId",        DbType.Guid);
                var paramGuid1   = new SQLiteParameter("@spectrumId",   DbType.Guid);
                var paramString1 = new SQLiteParameter("@certification", DbType.String) { Value = "Certification" };

                sqlCommand.Parameters.Add(paramGuid);
                sqlCommand.Parameters.Add(paramGuid1);
                sqlCommand.Parameters.Add(paramString1);

                foreach (var spectrumId in spectrumIds)
                {
                    // A fresh sequential Guid per spectrum gives each inserted SpectrumProperty
                    // its own Id; when NOT EXISTS skips the insert, the Guid goes unused.
                    paramGuid.Value = Welteren.Utils.Common.Databases.DatabaseGuidFactory.NextSequentialGuid();
                    paramGuid1.Value = spectrumId;

                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// DISTINCT keeps each reference spectrum Id once, so the insert loop runs once per
        /// spectrum.
        /// </summary>
        private static List<Guid> GetMineralReferenceSpectraId(IDbConnection connection, IDbTransaction transaction)
        {
            var idToReturn = new List<Guid>();
            string sqlText =
                $"SELECT DISTINCT Id from MineralReferenceSpectra;";

            using (System.Data.IDbCommand sqlCommand = connection.CreateCommand())
            {
                sqlCommand.Transaction = transaction;
                sqlCommand.CommandText = sqlText;
                using (IDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        idToReturn.Add(reader.GetGuid(0));
                    }
                }
            }

            return idToReturn;
        }
    }
}
