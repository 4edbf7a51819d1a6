using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace GALREVAN.Identity.DB.Postgresql.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(UsersManagementDataContext))]
    [Migration("20240824051158_DefaultDb")]
    public partial class DefaultDb : Migration
    {
    }
}
