/*
 * Reverses the DefaultDb migration by dropping ten tables in Down. The login, application and
 * mapping tables go first, and the four base tables (bsd_Navigation, Rights, Roles and Users) go
 * last.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using GALREVAN.Identity.DB;

#nullable disable

namespace GALREVAN.Identity.DB.Postgresql.Migrations
{
    public partial class DefaultDb : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each DropTable runs in the order listed, so the tables whose names pair others are
            // removed before the tables they pair.
            migrationBuilder.DropTable(
                name: "AspNetUserLogins");

            migrationBuilder.DropTable(
                name: "bsd_Navigation_Map_Role");

            migrationBuilder.DropTable(
                name: "IdmUserApplications");

            migrationBuilder.DropTable(
                name: "Right_Map_Role");

            migrationBuilder.DropTable(
                name: "Right_Map_User");

            migrationBuilder.DropTable(
                name: "User_Map_Role");

            // The base tables come last. Moving them above the map tables could fail if those map
            // tables still hold foreign keys to them.
            migrationBuilder.DropTable(
                name: "bsd_Navigation");

            migrationBuilder.DropTable(
                name: "Rights");

            migrationBuilder.DropTable(
                name: "Roles");

            migrationBuilder.DropTable(
                name: "Users");
        }
    }
}
