using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using SMARTentry_Statusmonitor.Data;
using SMARTentry_Statusmonitor.Helpers;
using Xunit;

namespace SMARTentry_Statusmonitor.Tests
{
    public class StartTests : IClassFixture<AppFactory>
    {
        private readonly AppFactory _factory;

        public StartTests(AppFactory factory)
        {
            _factory = factory;
        }

        [Fact]
        public void Start_MigratesNewDatabase_AndLicenseIsDemoNotActive()
        {
            using IServiceScope scope = _factory.Services.CreateScope();
            ApplicationDbContext ctx = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();

            // The seed rows of the initial migration must be there, so the app has migrated the
            // new file on start.
            Assert.Equal(new[] { "Anwesend", "Abwesend", "Nicht Mehr Da" }, ctx.Status.OrderBy(s => s.Id).Select(s => s.Name).ToArray());
            Assert.True(ctx.Settings.Single().ShowImages);

            ILicense license = scope.ServiceProvider.GetRequiredService<ILicense>();
            // With no activation code stored, the licence is expected to be demo and GetStatus to
            // report false.
            Assert.True(license.IsDemo());
            Assert.False(license.GetStatus(out _, out _));
        }
    }
}
