/*
 * Signs users in and out with ASP.NET Core Identity. Login looks up the account by user name,
 * clears any current session and then checks the password; on success it goes back to a local
 * return URL.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;
using OrdersAccount.Models.ViewModels;
using System.Threading.Tasks;

namespace OrdersAccount.Controllers
{
    [Authorize]
    public class AccountController : Controller
    {
        private readonly UserManager<IdentityUser> _userManager;
        private readonly SignInManager<IdentityUser> _signinManager;

        public AccountController(UserManager<IdentityUser> userManager,
            SignInManager<IdentityUser> signinManager
            )
        {
            _userManager = userManager;
            _signinManager = signinManager;
        }

        [AllowAnonymous]
        [HttpGet]
        public IActionResult Login()
        {
            return View();
        }

        [AllowAnonymous]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Login(LoginUserModel model, string returnUrl)
        {
            if (ModelState.IsValid)
            {
                var user = await _userManager.FindByNameAsync(model.UserName);
                if (user != null)
                {
                    // Any earlier sign-in is dropped before the new one; the new sign-in is not
                    // persistent, and failed attempts do not lock out the account.
                    await _signinManager.SignOutAsync();
                    var result = await _signinManager.PasswordSignInAsync(user, model.Password, false, false);
                    if (result.Succeeded)
                    {
                        // Only local URLs are followed; an empty or external returnUrl sends the
                        // user to the site root.
                        return Redirect(Url.IsLocalUrl(returnUrl) ? returnUrl : "/");
                    }
                }
                // An unknown name and a wrong password both get this same message.
                ModelState.AddModelError("", "Неверные данные");
            }
            return View(model);
        }

        /// <summary>
        /// Needs an authenticated user through the class-level Authorize attribute.
        /// </summary>
        public async Task<IActionResult> Logout()
        {
            await _signinManager.SignOutAsync();
            return Redirect("/");
        }

    }
}
