using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using GALREVAN.Identity.DB;

#nullable disable

namespace GALREVAN.Identity.DB.Postgresql.Migrations
{
    [DbContext(typeof(UsersManagementDataContext))]
    [Migration("20240824051158_DefaultDb")]
    public partial class DefaultDb : Migration
    {
    }
}
