/*
 * Maps records, reports, hotspots, subjects, summaries, statuses, customers, users and positions
 * to a PostgreSQL database through Npgsql. Each instance keeps a connection string from its
 * constructor and applies it when EF Core first configures the context. The services and entity
 * helpers create a context with using and dispose it once their query ends. The model ties records
 * to customers, reports, summaries and statuses, and it cascades report deletes to hotspots and
 * subjects. It also stores report dates as date columns and seeds the positions and anomaly
 * grades.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace MelvinorDB
{
    public partial class melvinordbContext : DbContext
    {
        /// <summary>
        /// The parameterless constructor reads ConnectionString straight off the melvinordb entry,
        /// so that entry must exist in the application's settings.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// Uses the connection string "melvinordb" of the application's settings.
        /// </summary>
        public melvinordbContext()
            : this(ConfigurationManager.ConnectionStrings["melvinordb"].ConnectionString)
        {
        }

        /// <summary>
        /// Lets a caller pass the connection string directly instead of reading the settings.
        /// </summary>
        public melvinordbContext(string connectionString)
        {
            _connectionString = connectionString;
        }

        public virtual DbSet<InfraredRecord> InfraredRecords { get; set; }
        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<InfraredReport> InfraredReports { get; set; }
        public virtual DbSet<InfraredHotspot> InfraredHotspots { get; set; }
        public virtual DbSet<InfraredAnomaly> InfraredAnomalies { get; set; }
        public virtual DbSet<InfraredSummary> InfraredSummaries { get; set; }
        public virtual DbSet<InfraredRecordStatus> InfraredRecordStatus { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<UserRole> UserRoles { get; set; }
        public virtual DbSet<Position> Positions { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The string is used here, when the context is first used, not when it is built.
            optionsBuilder.UseNpgsql(_connectionString);
        }

        /// <summary>
        /// The seeded anomaly rows drive GetAnomalyAsync, whose limits sort as 10, 20 and 40, with
        /// the unlimited Id 4 last. A rise of 25 passes 10 and 20 and gets Id 3. A rise of exactly
        /// 20 gets Id 2, and a rise of 55 passes every limit and gets Id 4.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Turns DateOnly into a DateTime at midnight for storage and back into the date alone
            // when read; the four report date properties share it.
            var dateConverter = new ValueConverter<DateOnly, DateTime>(d => new DateTime(d.Year, d.Month, d.Day), d => DateOnly.FromDateTime(d));

            modelBuilder.Entity<InfraredRecord>(entity =>
            {
                // Customerid is nullable, so a record may have no customer, and Customer has no
                // list of records.
                entity.HasOne(d => d.Customer).WithMany().HasForeignKey(d => d.Customerid);
                // Reports and summaries are found by the record's Id in InfraredId and RecordId.
                // Status rows also point back through Record, which lets a status query include
                // the record's customer.
                entity.HasMany(d => d.Reports).WithOne().HasForeignKey(d => d.InfraredId);
                entity.HasMany(d => d.Summaries).WithOne().HasForeignKey(d => d.RecordId);
                entity.HasMany(d => d.RecordStatus).WithOne(d => d.Record).HasForeignKey(d => d.RecordId);
            });

            modelBuilder.Entity<InfraredReport>(entity =>
            {
                // Each date is kept in a date column; reading gives back the date with no time
                // part.
                entity.Property(e => e.BeforeDate).HasConversion(dateConverter).HasColumnType("date");
                entity.Property(e => e.AfterDate).HasConversion(dateConverter).HasColumnType("date");
                entity.Property(e => e.PreviousScanDate).HasConversion(dateConverter).HasColumnType("date");
                entity.Property(e => e.CorrectionDate).HasConversion(dateConverter).HasColumnType("date");
                // Deleting a report deletes its hotspots and subject rows with it.
                entity.HasMany(d => d.Hotspots).WithOne().HasForeignKey(d => d.ReportId).OnDelete(DeleteBehavior.Cascade);
                entity.HasMany(d => d.Subjects).WithOne().HasForeignKey(d => d.ReportId).OnDelete(DeleteBehavior.Cascade);
            });

            // AnomalyId points to one of the seeded anomaly rows and loads as the summary's
            // Anomaly.
            modelBuilder.Entity<InfraredSummary>()
                .HasOne(d => d.Anomaly).WithMany().HasForeignKey(d => d.AnomalyId);

            modelBuilder.Entity<UserRole>(entity =>
            {
                // Role is the Position with the row's PositionId; this is what SignIn and
                // GetUserWithRole load.
                entity.HasOne(d => d.User).WithMany().HasForeignKey(d => d.UserId);
                entity.HasOne(d => d.Role).WithMany().HasForeignKey(d => d.PositionId);
            });

            modelBuilder.Entity<Position>(entity =>
            {
                // Ids are never generated, so the seeded ids stay as given and match UserRoles,
                // where Inspector is 13 and Approver is 14.
                entity.HasKey(e => e.PositionId);
                entity.Property(e => e.PositionId).ValueGeneratedNever();
                entity.HasData(
                    new Position { PositionId = 1, Name = "Admin" },
                    new Position { PositionId = 2, Name = "President" },
                    new Position { PositionId = 13, Name = "Assistant Thermographer" },
                    new Position { PositionId = 14, Name = "Certified Thermographer - 1" },
                    new Position { PositionId = 15, Name = "Reviewer / Technical Staff" });
            });

            // Temperature rise over ambient (NETA MTS); the highest Id is the most severe.
            modelBuilder.Entity<InfraredAnomaly>().HasData(
                new InfraredAnomaly { Id = 1, Label = "ADVISORY", Stage = "Stage 1", Color = "Green", MaxDifference = 10, Description = "Up to 10°C", Definition = "Possible deficiency; warrants investigation" },
                new InfraredAnomaly { Id = 2, Label = "INTERMEDIATE", Stage = "Stage 2", Color = "Yellow", MaxDifference = 20, Description = "Over 10°C up to 20°C", Definition = "Probable deficiency; repair as time permits" },
                new InfraredAnomaly { Id = 3, Label = "SERIOUS", Stage = "Stage 3", Color = "Orange", MaxDifference = 40, Description = "Over 20°C up to 40°C", Definition = "Monitor until corrective measures can be taken" },
                new InfraredAnomaly { Id = 4, Label = "IMMEDIATE", Stage = "Stage 4", Color = "Red", Description = "Over 40°C", Definition = "Major discrepancy; repair immediately" });
        }
    }
}
