/*
 * Admin-only options page that renders its view without a model.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace OrdersAccount.Areas.Admin.Controllers
{
    [Authorize(Roles = "Admins")]
    [Area("Admin")]
    public class OptionsController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }
    }
}
