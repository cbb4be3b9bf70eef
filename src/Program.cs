/*
 * Configures and starts the web application. It registers a SQLite context read from the Default
 * connection string, Identity users and roles stored in that context, a repository for any entity
 * type, and MVC controllers with views. Before serving requests it creates the database if missing
 * and seeds the roles and users listed under the SeedUsers configuration section. It then sets up
 * the request pipeline and area routes.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using OrdersAccount.Infrastructure;
using OrdersAccount.Interfaces;
using OrdersAccount.Models;
using System.Threading.Tasks;

namespace OrdersAccount
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddDbContext<AppDbContext>(options =>
                options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
            builder.Services.AddIdentity<IdentityUser, IdentityRole>()
                .AddEntityFrameworkStores<AppDbContext>();
            // A request refused for lack of a role is redirected to the login page, not to a
            // separate access-denied page.
            builder.Services.ConfigureApplicationCookie(options => options.AccessDeniedPath = "/Account/Login");
            // Open generic registration: each IAppRepository<T> resolves to AppRepository<T>,
            // scoped so that it shares the request's context.
            builder.Services.AddScoped(typeof(IAppRepository<>), typeof(AppRepository<>));
            builder.Services.AddControllersWithViews();

            var app = builder.Build();
            // A scope is needed here because the context and both managers are scoped services and
            // there is no request yet.
            using (var scope = app.Services.CreateScope())
            {
                scope.ServiceProvider.GetRequiredService<AppDbContext>().Database.EnsureCreated();
                var roleManager = scope.ServiceProvider.GetRequiredService<RoleManager<IdentityRole>>();
                var userManager = scope.ServiceProvider.GetRequiredService<UserManager<IdentityUser>>();
                foreach (var seed in app.Configuration.GetSection("SeedUsers").GetChildren())
                {
                    // Roles and users that already exist are skipped, so repeated starts do not
                    // duplicate seed data; the role is ensured before any user is added to it.
                    if (!await roleManager.RoleExistsAsync(seed["Role"]))
                        await roleManager.CreateAsync(new IdentityRole(seed["Role"]));
                    if (await userManager.FindByNameAsync(seed["Name"]) == null)
                    {
                        var user = new IdentityUser(seed["Name"]);
                        await userManager.CreateAsync(user, seed["Password"]);
                        await userManager.AddToRoleAsync(user, seed["Role"]);
                    }
                }
            }

            app.UseExceptionHandler("/Home/Error");
            app.UseRouting();
            // Authentication sits after routing and before authorization, so the user is known
            // when access is checked.
            app.UseAuthentication();
            app.UseAuthorization();
            app.MapControllerRoute("areas", "{area:exists}/{controller=Home}/{action=Index}/{id?}");
            app.MapDefaultControllerRoute();
            await app.RunAsync();
        }
    }
}
