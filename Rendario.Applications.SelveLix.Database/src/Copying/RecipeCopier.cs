/*
 * Copies recipe tables from a reference database file into a destination database. It attaches the
 * reference file to the destination connection under an alias and runs one INSERT ... SELECT
 * statement per recipe table inside a single transaction. CopyFromMineralReferenceDatabase empties
 * the recipe tables first and then inserts. The public CopyIntoDestinationContext copies without
 * clearing, either inserting only or inserting with replacement. ClearAllRecipeData deletes recipe
 * contents on its own. Walking the tables and running the SQL are delegated to
 * XRayDbContextFactory.RecursiveProcessDatabaseEntity over RecipeTables.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database.Copying
{
    public class RecipeCopier : IRecipeCopier
    {
        public enum InsertOption
        {
            InsertOnly,
            OverwriteExisting
        }

        /// <summary>
        /// Only this factory's DatabaseFilePath is used: it is the file attached as the copy
        /// source.
        /// </summary>
        private readonly IXRayDbContextFactory _meltetraDbContextFactory;

        public RecipeCopier(IMineralReferenceDbContextFactory meltetraDbContextFactory)
        {
            _meltetraDbContextFactory = meltetraDbContextFactory;
        }

        public bool CopyFromMineralReferenceDatabase(RecipeId recipeId, IXRayDbContextFactory destinationContextFactory)
        {
            // Recipe tables are emptied in the same transaction as the copy so plain inserts do not
            // collide with existing rows, and a failed copy leaves the existing rows in place.
            return CopyIntoDestinationContext(destinationContextFactory, InsertOption.InsertOnly, true);
        }

        public void ClearAllRecipeData(IXRayDbContextFactory destinationContextFactory)
        {
            using (var context = destinationContextFactory.Connect(DbConnectMode.Write))
            {
                var connection = context.DbConnection;
                // The connection is opened here only if it was closed, and the finally block
                // closes it only in that case, so a connection that arrived open stays open.
                var needsToClose = connection.State == ConnectionState.Closed;

                try
                {
                    if (needsToClose)
                    {
                        connection.Open();
                    }

                    using (var command = connection.CreateCommand())
                    using (var transaction = connection.BeginTransaction())
                    {
                        DeleteRecipeContents(command, transaction);

                        transaction.Commit();
                    }
                    
                    context.SaveChanges();
                }
                finally
                {
                    if (needsToClose)
                    {
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// This public overload never clears the tables first; existing rows stay, and with
        /// InsertOnly they can collide with the copied ones.
        /// </summary>
        public bool CopyIntoDestinationContext(IXRayDbContextFactory destinationContextFactory, InsertOption insertOption = InsertOption.InsertOnly)
        {
            return CopyIntoDestinationContext(destinationContextFactory, insertOption, false);
        }

        private bool CopyIntoDestinationContext(IXRayDbContextFactory destinationContextFactory, InsertOption insertOption, bool clearFirst)
        {
            // The reference file is attached under the alias MELTETRA, which the copy SQL reads as
            // MELTETRA.<table>.
            using (var destination = destinationContextFactory.ConnectRaw(DbConnectMode.Write))
            using (var attachCommand = new SQLiteCommand("ATTACH @databaseFilePath AS MELTETRA"))
            {
                try
                {
                    attachCommand.Connection = destination;
                    attachCommand.Parameters.AddWithValue("@databaseFilePath", _meltetraDbContextFactory.DatabaseFilePath);
                    // Any failure while attaching returns false before a transaction is started,
                    // so nothing in the destination has changed.
                    attachCommand.ExecuteNonQuery();
                    // Clearing the parameter lets the same command object be reused for the delete
                    // and copy statements, which take no parameters.
                    attachCommand.Parameters.Clear();
                }
                catch (Exception)
                {
                    return false;
                }

                using (var transaction = destination.BeginTransaction())
                {
                    // The && short-circuits: if clearing fails, the copy is skipped. When
                    // clearFirst is false, the delete step is not attempted.
                    var success = (!clearFirst || DeleteRecipeContents(attachCommand, transaction))
                        && CopyTables(attachCommand, transaction, insertOption);

                    // With InsertOnly, a failure returns false without committing, and disposing
                    // the transaction rolls back both the delete and any partial copy. With
                    // OverwriteExisting, a failure still commits whatever ran and the method goes
                    // on to return true.
                    if ((insertOption != InsertOption.OverwriteExisting) && !success)
                    {
                        return false;
                    }

                    transaction.Commit();
                }
            }

            return true;
        }

        private static bool DeleteRecipeContents(IDbCommand command, IDbTransaction transaction)
        {
            // The delete SQL for each table comes from RawSql.DeleteTableContents and runs on the
            // caller's command and transaction.
            return XRayDbContextFactory.RecursiveProcessDatabaseEntity(command, transaction, XRayDbContextFactory.RecipeTables.ToArray(), (tableName) => RawSql.DeleteTableContents(tableName));
        }

        /// <summary>
        /// SELECT * depends on each destination table having the same column order as its MELTETRA
        /// counterpart. For a table named X, this produces "INSERT INTO X SELECT * FROM
        /// MELTETRA.X".
        /// </summary>
        private static Func<string, string> InsertOnlySql = (tableName) => String.Format("INSERT INTO {0} SELECT * FROM MELTETRA.{0}", tableName);
        /// <summary>
        /// INSERT OR REPLACE makes SQLite replace an existing row whose key conflicts with a copied
        /// row, where a plain INSERT would fail.
        /// </summary>
        private static Func<string, string> InsertOverwriteOnlySql = (tableName) => String.Format("INSERT OR REPLACE INTO {0} SELECT * FROM MELTETRA.{0}", tableName);

        /// <summary>
        /// Both InsertOption values have an entry, so the lookup in CopyTables succeeds for any
        /// defined option.
        /// </summary>
        private static Dictionary<InsertOption, Func<string, string>> SqlCopier = new Dictionary<InsertOption, Func<string, string>>()
        {
            {InsertOption.InsertOnly, InsertOnlySql },
            {InsertOption.OverwriteExisting, InsertOverwriteOnlySql }
        };

        private static bool CopyTables(IDbCommand command, IDbTransaction transaction, InsertOption option)
        {
            var func = SqlCopier[option];

            return XRayDbContextFactory.RecursiveProcessDatabaseEntity(command, transaction, XRayDbContextFactory.RecipeTables.ToArray(), func);
        }
    }
}
