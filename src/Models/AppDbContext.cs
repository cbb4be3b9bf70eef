/*
 * Database context that joins the Identity tables with the order, employee, position and status
 * sets. Every order query also loads the order's employee and status. Three order statuses are
 * seeded with ids 1 to 3.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace OrdersAccount.Models
{
    public class AppDbContext : IdentityDbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public DbSet<Order> Orders { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<EmpPosition> EmpPositions { get; set; }
        public DbSet<OrderStatus> OrderStatuses { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // The base call comes first so that the Identity schema is configured before the
            // custom rules are added.
            base.OnModelCreating(builder);
            builder.Entity<Order>().Navigation(x => x.Employee).AutoInclude();
            builder.Entity<Order>().Navigation(x => x.OrderStatus).AutoInclude();
            builder.Entity<OrderStatus>().HasData(
                new OrderStatus { Id = 1, Name = "Новый" },
                new OrderStatus { Id = 2, Name = "В работе" },
                new OrderStatus { Id = 3, Name = "Выполнен" });
        }
    }
}
