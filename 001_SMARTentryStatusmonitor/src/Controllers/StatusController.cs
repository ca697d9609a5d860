/*
 * Serves the status monitor page and its item list. Index puts logo and background URLs into
 * ViewData, using a custom file from the pics folder when one exists, and adds the license state
 * from ILicense. GetData renders the list partial from GetItems, which also writes the item count,
 * image setting and column classes to ViewData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SMARTentry_Statusmonitor.Data;
using SMARTentry_Statusmonitor.Helpers;
using SMARTentry_Statusmonitor.Models;

namespace SMARTentry_Statusmonitor.Controllers
{
    public class StatusController : Controller
    {
        private readonly ILicense License;
        private readonly IWebHostEnvironment _env;
        private readonly ApplicationDbContext _context;
        private readonly ILogger<StatusController> _logger;

        public StatusController(IWebHostEnvironment env, ApplicationDbContext ctx, ILogger<StatusController> logger, ILicense license)
        {
            License = license;
            _env = env;
            _context = ctx;
            _logger = logger;
        }

        public IActionResult Index()
        {
            ViewData["Logo"] = GetLogo();
            ViewData["Background"] = GetBackground();

            string StatusClass;
            string Text;

            // The out values are filled even when GetStatus returns false, so the view always
            // receives a class and a text.
            bool IsLicActive = License.GetStatus(out StatusClass, out Text);
            ViewData["IsLicActive"] = IsLicActive;
            ViewData["LicStatusClass"] = StatusClass;
            ViewData["LicText"] = Text;

            return View();
        }

        private string GetLogo()
        {
            // The file check uses the physical path under WebRootPath, but the method returns the
            // matching site-relative URL.
            string LogoPath = System.IO.Path.Combine(_env.WebRootPath, "pics", "Logo_Custom.svg");

            if (System.IO.File.Exists(LogoPath))
            {
                return "/pics/Logo_Custom.svg";
            }

            return "/pics/Logo_Default.svg";
        }

        private object GetBackground()
        {
            string BackgroundPath = System.IO.Path.Combine(_env.WebRootPath, "pics", "Background_Custom.jpg");

            if (System.IO.File.Exists(BackgroundPath))
            {
                return "/pics/Background_Custom.jpg";
            }

            return "/pics/Background_Default.jpg";
        }

        [HttpGet]
        public async Task<IActionResult> GetData(string searchString)
        {
            // GetItems must run before PartialView because it writes the ViewData entries that the
            // partial reads.
            IEnumerable<Item> OpenItems = await GetItems(searchString);
            return PartialView("_PartialListe", OpenItems);
        }

        private async Task<IEnumerable<Item>> GetItems(string searchString)
        {
            try
            {
                // Include loads Status so the partial can read it. Only active items with a status
                // are kept, sorted by name.
                IOrderedQueryable<Item> OpenItems = _context.Items.Include(sa => sa.Status).Where(sa => sa.Status != null && sa.Active == true)
                    .OrderBy(sa => sa.Name);

                ViewData["ItemCount"] = await OpenItems.CountAsync();
                // An empty Settings table makes this throw, and the catch below handles it.
                ViewData["ShowImages"] = _context.Settings.FirstOrDefault().ShowImages;
                ViewData["Columns"] = "col-12 col-md-6 col-lg-4 col-xl-3";

                return await OpenItems.ToListAsync();

            }
            catch (Exception exception)
            {
                _logger.LogError("Beim befüllen der Gastliste ist ein Fehler aufgetreten! => " + exception.Message);
                // On any failure the error is logged and null is returned, so GetData passes a
                // null model to the partial.
                return null;
            }
        }
    }
}
