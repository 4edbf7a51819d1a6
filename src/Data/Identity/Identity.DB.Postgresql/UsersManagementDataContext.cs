using System;
using Microsoft.EntityFrameworkCore;

namespace GALREVAN.Identity.DB
{
    /// <summary>
    /// The users-manager database of GALREVAN Identity; its tables come from the migrations only.
    /// The connection string is read from the environment variable USERS_MANAGEMENT_DB.
    /// </summary>
    public class UsersManagementDataContext : DbContext
    {
        /// <inheritdoc />
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
            => optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("USERS_MANAGEMENT_DB"));
    }
}
