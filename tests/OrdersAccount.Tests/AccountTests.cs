/*
 * Tests sign-in, sign-out and role-based access by sending HTTP requests to a fresh test host in
 * each test, using the seeded users "user" and "admin". Redirects are not followed, so each test
 * reads Location headers and status codes directly.
 */
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace OrdersAccount.Tests
{
    public class AccountTests
    {
        [Fact]
        public async Task HomeNavbarFollowsRole()
        {
            using var app = new AppFactory();
            Assert.Contains("/Account/Login", await app.Get("/"));
            // A successful login without a return url redirects to the site root.
            Assert.Equal("/", (await app.LogIn("user", "User123!")).Headers.Location.OriginalString);
            string page = await app.Get("/");
            Assert.Contains("<span>user</span>", page);
            Assert.Contains("/Order/List", page);
            // The plain user sees the order list link but no admin link.
            Assert.DoesNotContain("/Admin", page);
            await app.LogIn("admin", "Admin123!");
            Assert.Contains("/Admin", await app.Get("/"));
        }

        [Fact]
        public async Task ErrorPageShows()
        {
            using var app = new AppFactory();
            Assert.Contains("Произошла ошибка", await app.Get("/Home/Error"));
        }

        [Fact]
        public async Task LogInChecksInput()
        {
            using var app = new AppFactory();
            // An empty password fails validation and the form comes back with its message; a wrong
            // password shows the failed-credentials message instead.
            Assert.Contains("Без пароля?", await AppFactory.Read(await app.LogIn("user", "")));
            Assert.Contains("Неверные данные", await AppFactory.Read(await app.LogIn("user", "wrong")));
            var response = await app.LogIn("user", "User123!", "/Account/Login?returnUrl=%2FOrder%2FList");
            Assert.Equal("/Order/List", response.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task LogOutSignsOut()
        {
            using var app = new AppFactory();
            await app.LogIn("user", "User123!");
            Assert.Equal("/", (await app.Client.GetAsync("/Account/Logout")).Headers.Location.OriginalString);
            Assert.Contains("/Account/Login", await app.Get("/"));
        }

        [Fact]
        public async Task AccessFollowsRole()
        {
            using var app = new AppFactory();
            // The anonymous redirect address also carries a return url, so only its path is
            // compared.
            Assert.Equal("/Account/Login", (await app.Client.GetAsync("/Order/List")).Headers.Location.AbsolutePath);
            await app.LogIn("user", "User123!");
            Assert.Equal(HttpStatusCode.OK, (await app.Client.GetAsync("/Order/List")).StatusCode);
            // A signed-in user without the admin role is redirected away from the admin area
            // rather than let in.
            Assert.Equal(HttpStatusCode.Redirect, (await app.Client.GetAsync("/Admin")).StatusCode);
        }
    }
}
