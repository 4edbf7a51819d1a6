/*
 * Tests the DefaultDb migration against a live PostgreSQL database, through a context whose
 * connection string comes from the environment. Applied reverts every migration and then reapplies
 * them, so a test starts with empty, freshly created tables whatever earlier runs left behind.
 * Scalar and TableCount run raw SQL that returns one int. The tests check the schema's tables and
 * columns against the migration's target model, then the history row, then the Down step, then the
 * unique and length constraints.
 */
using System.Linq;
using GALREVAN.Identity.DB;
using GALREVAN.Identity.DB.Postgresql.Migrations;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Xunit;

namespace GALREVAN.Identity.DB.Postgresql.Tests
{
    /// <summary>
    /// Runs the DefaultDb migration against the database that USERS_MANAGEMENT_DB names, through the context as the EF tool creates it.
    /// Each test sets the state it starts from, so none depends on the order or on an earlier run.
    /// </summary>
    public class DefaultDbMigrationTests
    {
        /// <summary>
        /// Must equal the id that EF writes to the migrations history table for DefaultDb.
        /// </summary>
        private const string MigrationId = "20240824051158_DefaultDb";

        /// <summary>
        /// SqlQueryRaw maps a scalar result from a column named Value, so every query aliases its
        /// result that way. AsEnumerable stops EF from wrapping the SQL in a subquery, which the
        /// INSERT ... RETURNING statements could not run inside. Single throws unless exactly one
        /// row comes back.
        /// </summary>
        private static int Scalar(UsersManagementDataContext db, string sql)
            => db.Database.SqlQueryRaw<int>(sql).AsEnumerable().Single();

        /// <summary>
        /// count(*) yields bigint, so the cast is needed for the int mapping.
        /// </summary>
        private static int TableCount(UsersManagementDataContext db)
            => Scalar(db, "SELECT count(*)::int AS \"Value\" FROM information_schema.tables WHERE table_schema = 'GALREVAN_USERS_MANAGER'");

        /// <summary>A context on freshly created tables: the migration reverted, then applied.</summary>
        private static UsersManagementDataContext Applied()
        {
            var db = new UsersManagementDataContext();
            // Target "0" runs Down for every applied migration.
            db.Database.Migrate("0");
            db.Database.Migrate();
            return db;
        }

        [Fact]
        public void Up_creates_the_41_tables_and_the_history_row()
        {
            using var db = Applied();

            Assert.Equal(41, TableCount(db));
            Assert.Equal(new[] { MigrationId }, db.Database.GetAppliedMigrations());

            // Each column is created under the name that the migration's target model reads it by.
            var modelColumns = new DefaultDb().TargetModel.GetEntityTypes()
                .SelectMany(entity => entity.GetProperties().Select(property => entity.GetTableName() + "." + property.GetColumnName()));
            var tableColumns = db.Database.SqlQueryRaw<string>("SELECT table_name || '.' || column_name AS \"Value\" FROM information_schema.columns WHERE table_schema = 'GALREVAN_USERS_MANAGER'");
            // Both lists are sorted, so row order does not matter, but any missing or extra column
            // fails.
            Assert.Equal(modelColumns.OrderBy(column => column), tableColumns.AsEnumerable().OrderBy(column => column));
        }

        [Fact]
        public void Down_drops_the_tables_and_the_history_row()
        {
            using var db = new UsersManagementDataContext();
            // Applies first, so that Down has something to revert even on an empty database.
            db.Database.Migrate();

            db.Database.Migrate("0");

            Assert.Equal(0, TableCount(db));
            Assert.Empty(db.Database.GetAppliedMigrations());
        }

        [Fact]
        public void The_tables_keep_their_keys_unique_and_their_lengths()
        {
            using var db = Applied();
            const string Languages = "INSERT INTO \"GALREVAN_USERS_MANAGER\".\"DefaultLanguageLabeledIdentifier\" (default_description_id, default_abbreviation) VALUES (1, '{0}') RETURNING \"Id\" AS \"Value\"";
            const string Emails = "INSERT INTO \"GALREVAN_USERS_MANAGER\".\"EmailAddressIdentifier\" (email_address) VALUES ('user@example.org') RETURNING \"Id\" AS \"Value\"";

            // The identity starts at 1 because Applied recreated the table, and the next insert
            // gets 2.
            Assert.Equal(1, Scalar(db, string.Format(Languages, "en")));
            Assert.Equal(2, Scalar(db, string.Format(Languages, "fr")));
            Assert.Equal(1, Scalar(db, Emails));

            Assert.Equal(PostgresErrorCodes.UniqueViolation, Assert.Throws<PostgresException>(() => Scalar(db, string.Format(Languages, "en"))).SqlState);
            Assert.Equal(PostgresErrorCodes.UniqueViolation, Assert.Throws<PostgresException>(() => Scalar(db, Emails)).SqlState);
            // Three characters are more than the abbreviation column allows, so the insert fails
            // rather than being cut short.
            Assert.Equal(PostgresErrorCodes.StringDataRightTruncation, Assert.Throws<PostgresException>(() => Scalar(db, string.Format(Languages, "eng"))).SqlState);
        }
    }
}
