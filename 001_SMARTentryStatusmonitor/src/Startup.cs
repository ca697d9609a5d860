using System;
using System.IO;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using SMARTentry_Statusmonitor.Helpers;
using SMARTentry_Statusmonitor.Data;
using SMARTentry_Statusmonitor.Hubs;

#nullable disable

namespace SMARTentry_Statusmonitor {
	/// <summary>
	/// Programmstartroutine
	/// </summary>
	public class Startup {
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="configuration">Konfiguration aus den Commandozeilenparametern</param>
		public Startup(IConfiguration configuration) {
			// The configuration also provides the connection string "DefaultConnection" for the
			// SQLite context.
			Configuration=configuration;
		}

		/// <summary>
		/// Konfiguration aus den Commandozeilenparametern
		/// </summary>
		public IConfiguration Configuration { get; }

		/// <summary>
		/// Methode zum initialisieren der Methoden, die zur Laufzeit aufgerufen werden
		/// </summary>
		/// <param name="services">Dienste, die gespeichert werden sollen (Singelton)</param>
		public void ConfigureServices(IServiceCollection services) {
			/// Datenbankverbindung erstellen
			services.AddDbContext<ApplicationDbContext>(a => a.UseSqlite(Configuration.GetConnectionString("DefaultConnection")));

			/// Lizenzklasse erstellen
			services.AddTransient<ILicense, License>();

			/// Controller aktivieren
			services.AddControllersWithViews();
			/// SignalR aktivieren
			services.AddSignalR();
		}

		/// <summary>
		/// Methode zum initialisieren der Methoden, die sofort aufgerufen werden
		/// </summary>
		/// <param name="app">Core der App</param>
		/// <param name="env">Umgebungsvariable von Webserver</param>
		/// <param name="ctx">Injezierte Datenbankverbindung</param>
		public void Configure(IApplicationBuilder app, IWebHostEnvironment env, ApplicationDbContext ctx) {
			// Outside development, unhandled exceptions are re-executed against /Home/Error
			// instead of showing the stack trace page.
			if(env.IsDevelopment())
				app.UseDeveloperExceptionPage();
			else
				app.UseExceptionHandler("/Home/Error");

			/// fehlendes Ek-Meter-Datnverzeichnis anlegen
			if(!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Assembly.GetExecutingAssembly().GetName().Name, "ek-meter-data"))) Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Assembly.GetExecutingAssembly().GetName().Name, "ek-meter-data"));

			/// Datenbanken automatisch aktualisieren
			ctx.Database.Migrate();

			// Static files are served before routing, so requests for existing files under the web
			// root are answered without reaching a controller.
			app.UseStaticFiles();
			// UseAuthorization has to sit between UseRouting and UseEndpoints so it can see the
			// selected endpoint.
			app.UseRouting();
			app.UseAuthorization();
			// Default route pattern is {controller=Home}/{action=Index}/{id?}.
			app.UseEndpoints(cfg => {
				cfg.MapDefaultControllerRoute();
				cfg.MapHub<StatusHub>("/statusHub");
			});
		}
	}
}
