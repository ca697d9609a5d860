using Microsoft.AspNetCore.Mvc;

namespace SMARTentry_Statusmonitor.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
            // The root has no page of its own and always redirects to the status page.
            return RedirectToAction("Index", "Status");
        }

        public IActionResult Error()
        {
            return View();
        }
    }
}
