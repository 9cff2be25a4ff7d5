/*
 * Entity Framework Core context for PostgreSQL. The connection string is read from the STAIRWAY_DB
 * environment variable each time a context is configured.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace LazyTest.Db
{
    public class StairwayEntities : DbContext
    {
        public DbSet<CoUser> CoUser { get; set; }
        public DbSet<CourseProvider> CourseProvider { get; set; }
        public DbSet<LazyTestSN> LazyTestSN { get; set; }
        public DbSet<ERPOrg> ERPOrg { get; set; }
        public DbSet<OEMSNApplyForm> OEMSNApplyForm { get; set; }
        public DbSet<OEMSNSalesOrder> OEMSNSalesOrder { get; set; }
        public DbSet<ReportOEMProxySNDaily> ReportOEMProxySNDaily { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("STAIRWAY_DB"));
        }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Maps DateTime to timestamp without time zone, so Local values such as DateTime.Now
            // can be saved; Npgsql's default timestamptz mapping accepts only UTC.
            configurationBuilder.Properties<DateTime>().HaveColumnType("timestamp");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                // EF Core's key convention looks for Id or <type>Id, not UID, so each entity type
                // is given UID as its key here; a type with no UID property fails at this call.
                modelBuilder.Entity(entityType.ClrType).HasKey("UID");
            }
        }
    }
}
