/*
 * Renders the navbar sign-in panel from the current request's identity, passing whether the user
 * is authenticated and the user's name.
 */
using Microsoft.AspNetCore.Mvc;
using OrdersAccount.Models.ViewModels;

namespace OrdersAccount.Components
{
    public class LogInNavbarPanel : ViewComponent
    {
        public IViewComponentResult Invoke()
        {
            var model = new LoginNavbarPanelViewModel
            {
                IsAuthenticated = User.Identity.IsAuthenticated,
                UserName = User.Identity.Name
            };
            return View(model);
        }
    }
}
