/*
 * Tests filtering and paging of the order list, validation when an order is created, and order
 * deletion. Each test works on data from WithOrders, which signs in as admin, creates two
 * employees and posts six orders. The expected rows follow from the formulas used in WithOrders.
 */
using System.Threading.Tasks;
using Xunit;

namespace OrdersAccount.Tests
{
    public class OrderTests
    {
        // Employees 1 and 2; orders Заказ1..Заказ6, odd ones by employee 2, Заказ3 and Заказ6 in status 1.
        private static async Task<AppFactory> WithOrders()
        {
            var app = new AppFactory();
            await app.LogIn("admin", "Admin123!");
            await app.Post("/Admin/Employee/CreateEmployee", "Employee.Name", "Иван");
            await app.Post("/Admin/Employee/CreateEmployee", "Employee.Name", "Пётр");
            for (int i = 1; i <= 6; i++)
                await app.Post("/Order/Create", "Order.Description", "Заказ" + i, "Order.EmployeeId", (i % 2 + 1).ToString(), "Order.OrderStatusId", (i % 3 + 1).ToString());
            return app;
        }

        [Fact]
        public async Task ListFiltersAndPages()
        {
            using var app = await WithOrders();
            // Filtering by employee 2 keeps only the odd orders, and the employee select keeps
            // Пётр chosen.
            string page = await app.Get("/Order/List?FilterModel.EmployeeId=2");
            Assert.Contains("<td>Заказ5</td>", page);
            Assert.DoesNotContain("<td>Заказ2</td>", page);
            Assert.Contains("selected=\"selected\" value=\"2\">Пётр", page);
            page = await app.Get("/Order/List?FilterModel.OrderStatusId=1");
            Assert.Contains("<td>Заказ6</td>", page);
            Assert.DoesNotContain("<td>Заказ5</td>", page);

            // Unfiltered, the first page shows Заказ5 but not Заказ6, and links forward to page 2.
            page = await app.Get("/Order/List");
            Assert.Contains("<td>Заказ5</td>", page);
            Assert.DoesNotContain("<td>Заказ6</td>", page);
            Assert.Contains("PagingInfo.CurrentPage=2\">Вперёд", page);
            page = await app.Get("/Order/List?PagingInfo.CurrentPage=2");
            Assert.Contains("<td>Заказ6</td>", page);
            // Заказ6 belongs to employee 1 (6 % 2 + 1) and status 1 (6 % 3 + 1), so its row shows
            // Иван and the first seeded status.
            Assert.Contains("<td>Иван</td>", page);
            Assert.Contains("<td>Новый</td>", page);
            Assert.Contains("PagingInfo.CurrentPage=1\">Назад", page);
            Assert.DoesNotContain("Вперёд", page);
        }

        [Fact]
        public async Task CreateChecksDescription()
        {
            using var app = await WithOrders();
            // An empty description fails validation; the form shown again keeps employee 2 and
            // status 3 selected, and the existing orders are left in place.
            var response = await app.Post("/Order/Create", "Order.Description", "", "Order.EmployeeId", "2", "Order.OrderStatusId", "3");
            string page = await AppFactory.Read(response);
            Assert.Contains("Нужно ввести описание", page);
            Assert.Contains("selected=\"selected\" value=\"2\">Пётр", page);
            Assert.Contains("selected=\"selected\" value=\"3\">Выполнен", page);
            Assert.Contains("<td>Заказ1</td>", await app.Get("/Order/List"));
        }

        [Fact]
        public async Task DeleteRemovesOrder()
        {
            using var app = await WithOrders();
            Assert.Equal("/Order/List", (await app.Post("/Order/Delete/1")).Headers.Location.OriginalString);
            // After order 1 is deleted only five orders remain, so the list holds neither Заказ1
            // nor a forward link.
            Assert.DoesNotMatch("<td>Заказ1</td>|Вперёд", await app.Get("/Order/List"));
        }
    }
}
