/*
 * Serves the public start page and the error page, each as a plain view with no model.
 */
using Microsoft.AspNetCore.Mvc;

namespace OrdersAccount.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }

        public IActionResult Error()
        {
            return View();
        }
    }
}
