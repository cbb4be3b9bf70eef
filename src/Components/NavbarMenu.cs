/*
 * Renders the navbar menu with the current user principal as its model.
 */
using Microsoft.AspNetCore.Mvc;

namespace OrdersAccount.Components
{
    public class NavbarMenu : ViewComponent
    {
        public IViewComponentResult Invoke()
        {
            return View(User);
        }
    }
}
