/*
 * Entity Framework Core context for items, statuses and settings. It sets database defaults for
 * new items. It also seeds three statuses and one settings row, so code that reads the first
 * Settings row finds one once migrations have run.
 */
using Microsoft.EntityFrameworkCore;
using SMARTentry_Statusmonitor.Models;

namespace SMARTentry_Statusmonitor.Data
{
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);

            // Items inserted without an Active value get true from the database, so they pass the
            // active filter in StatusController.
            _ = builder.Entity<Item>(eb =>
            {
                eb.Property(p => p.Active).HasDefaultValue(true);
            });

            _ = builder.Entity<Item>(eb =>
            {
                // New items without an Image value get this relative default path.
                eb.Property(p => p.Image).HasDefaultValue("Files/Items/Defaultbild.jpg");
            });

            // The seed rows use fixed Ids 1 to 3. Changing them here changes the model, so a new
            // migration is needed before the database reflects it.
            _ = builder.Entity<Status>().HasData(
                new Status
                {
                    Id = 1,
                    Name = "Anwesend",
                    DisplayName = "Anwesend",
                    Color = "red",
                    IconClass = "fa fa-users"
                },
                new Status
                {
                    Id = 2,
                    Name = "Abwesend",
                    DisplayName = "Abwesend",
                    Color = "green",
                    IconClass = "fa fa-users"
                },
                new Status
                {
                    Id = 3,
                    Name = "Nicht Mehr Da",
                    DisplayName = "Nicht Mehr Da",
                    Color = "yellow",
                    IconClass = "fa fa-users"
                });

            _ = builder.Entity<Settings>().HasData(
                new Settings
                {
                    Id = 1,
                    ShowImages = true,
                });
        }

        public DbSet<Item> Items { get; set; }
        public DbSet<Status> Status { get; set; }
        public DbSet<Settings> Settings { get; set; }
    }
}
