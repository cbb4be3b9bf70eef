/*
 * Tests the admin area while signed in as the seeded admin: its pages, the creation of positions
 * and employees, and the deletion of an employee.
 */
using System.Threading.Tasks;
using Xunit;

namespace OrdersAccount.Tests
{
    public class AdminTests
    {
        [Fact]
        public async Task HomeAndOptionsShow()
        {
            using var app = new AppFactory();
            await app.LogIn("admin", "Admin123!");
            Assert.Contains("/Admin/Options", await app.Get("/Admin"));
            Assert.Contains("<h1>Настройки</h1>", await app.Get("/Admin/Options"));
        }

        [Fact]
        public async Task EmployeesAreCreatedWithPositionAndDeletedWithOrders()
        {
            using var app = new AppFactory();
            await app.LogIn("admin", "Admin123!");
            Assert.Equal(200, (int)(await app.Post("/Admin/Employee/CreateEmployeePosition", "position", "Курьер")).StatusCode);
            // Posting the same position name a second time is rejected with 400, so position names
            // must be unique.
            Assert.Equal(400, (int)(await app.Post("/Admin/Employee/CreateEmployeePosition", "position", "Курьер")).StatusCode);
            // A nameless employee fails validation, and the form shown again keeps position 1, the
            // one just created, selected.
            string page = await AppFactory.Read(await app.Post("/Admin/Employee/CreateEmployee", "Employee.Name", "", "Employee.EmpPositionId", "1"));
            Assert.Contains("Нужно ввести имя", page);
            Assert.Contains("selected=\"selected\" value=\"1\">Курьер", page);

            await app.Post("/Admin/Employee/CreateEmployee", "Employee.Name", "Иван", "Employee.EmpPositionId", "1");
            Assert.Contains("<td>Курьер</td>", await app.Get("/Admin/Employee"));
            // The order given to employee 1 must be gone from the list after that employee is
            // deleted, so the delete also removes the employee's orders.
            await app.Post("/Order/Create", "Order.Description", "Заказ", "Order.EmployeeId", "1", "Order.OrderStatusId", "1");
            Assert.Equal("/Admin/Employee", (await app.Post("/Admin/Employee/Delete/1")).Headers.Location.OriginalString);
            Assert.DoesNotContain("Иван", await app.Get("/Admin/Employee"));
            Assert.DoesNotContain("<td>Заказ</td>", await app.Get("/Order/List"));
        }
    }
}
