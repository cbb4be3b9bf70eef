/*
 * Landing page of the Admin area, open only to the Admins role; it renders a view without a model.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using OrdersAccount.Interfaces;
using OrdersAccount.Models;

namespace OrdersAccount.Areas.Admin.Controllers
{
    [Area("Admin")]
    [Authorize(Roles = "Admins")]
    public class HomeController : Controller
    {
        private readonly IAppRepository<Employee> _empRepo;

        public HomeController(IAppRepository<Employee> empRepo)
        {
            _empRepo = empRepo;
        }

        public IActionResult Index()
        {
            return View();
        }
    }
}
