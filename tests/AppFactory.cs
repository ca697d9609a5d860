using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;

namespace SMARTentry_Statusmonitor.Tests
{
    /// <summary>
    /// Startet die App mit einer eigenen, temporären SQLite-Datei
    /// </summary>
    public class AppFactory : WebApplicationFactory<Program>
    {
        /// <summary>
        /// A random file per factory gives each test class its own new database, migrated from
        /// scratch.
        /// </summary>
        private readonly string DbPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.ConfigureAppConfiguration(cfg => cfg.AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ConnectionStrings:DefaultConnection"] = "Data Source=" + DbPath
            }));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // This runs only after the base dispose has shut the host down.
            File.Delete(DbPath);
        }
    }
}
