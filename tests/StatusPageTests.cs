using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using SMARTentry_Statusmonitor.Data;
using SMARTentry_Statusmonitor.Models;
using Xunit;

namespace SMARTentry_Statusmonitor.Tests
{
    public class StatusPageTests : IClassFixture<AppFactory>
    {
        private readonly AppFactory _factory;

        public StatusPageTests(AppFactory factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task GetData_ListsActiveItemsWithStatusByName_ImagesOnlyWhenShown()
        {
            using (IServiceScope scope = _factory.Services.CreateScope())
            {
                ApplicationDbContext ctx = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
                // There are four items: two visible, one inactive and one without a status. Only
                // the first two may be counted.
                ctx.Items.AddRange(
                    new Item { Name = "Zeta", StatusId = 2 },
                    new Item { Name = "Alpha", StatusId = 1 },
                    new Item { Name = "Inaktiv", StatusId = 1, Active = false },
                    new Item { Name = "OhneStatus" });
                ctx.SaveChanges();
            }

            HttpClient client = _factory.CreateClient();
            string html = await client.GetStringAsync("/Status/GetData");

            Assert.Contains("Anzahl: 2", html);
            // Alpha was added after Zeta, so this checks sorting by name, not by insert order.
            Assert.True(html.IndexOf("Alpha") < html.IndexOf("Zeta"));
            Assert.Contains("color: green", html);
            Assert.DoesNotContain("Inaktiv", html);
            Assert.DoesNotContain("OhneStatus", html);
            // No item was given an image, so the column default path appears while images are
            // shown.
            Assert.Contains("src=\"/Files/Items/Defaultbild.jpg\"", html);

            using (IServiceScope scope = _factory.Services.CreateScope())
            {
                ApplicationDbContext ctx = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
                ctx.Settings.Single().ShowImages = false;
                ctx.SaveChanges();
            }

            // The same client sees the change at once, so the setting must be read on each
            // request.
            Assert.DoesNotContain("Defaultbild.jpg", await client.GetStringAsync("/Status/GetData"));
        }

        [Fact]
        public async Task Root_EndsOnStatusPageWithDefaultLogoAndBackground()
        {
            HttpClient client = _factory.CreateClient();
            HttpResponseMessage response = await client.GetAsync("/");
            string html = await response.Content.ReadAsStringAsync();

            // The final path is /Status, so the redirect from the root was followed.
            Assert.Equal("/Status", response.RequestMessage.RequestUri.AbsolutePath);
            foreach (string path in new[] { "/pics/Logo_Default.svg", "/pics/Background_Default.jpg" })
            {
                // Each default picture must appear in the page and also be served.
                Assert.Contains(path, html);
                (await client.GetAsync(path)).EnsureSuccessStatusCode();
            }
        }
    }
}
