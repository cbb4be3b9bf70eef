/*
 * Lists, creates and deletes orders for users in the Users or Admins role. The list filters orders
 * by optional employee and status ids, counts the matches for paging and then takes one page of
 * five. A failed create post reuses the form view model, so the entered values and selections are
 * kept.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using OrdersAccount.Infrastructure;
using OrdersAccount.Interfaces;
using OrdersAccount.Models;
using OrdersAccount.Models.ViewModels;
using System.Linq;

namespace OrdersAccount.Controllers
{
    [Authorize(Roles = "Users, Admins")]
    public class OrderController : Controller
    {


        private readonly IAppRepository<Order> _orderRepo;
        private readonly IAppRepository<Employee> _employeeRepo;
        private readonly IAppRepository<OrderStatus> _orderStatusRepo;
        private readonly int _itemsPerPage = 5;

        public OrderController(IAppRepository<Order> ordersRepository,
            IAppRepository<Employee> employeeRepo,
            IAppRepository<OrderStatus> orderStatusRepo)
        {
            _orderRepo = ordersRepository;
            _employeeRepo = employeeRepo;
            _orderStatusRepo = orderStatusRepo;
        }

        public IActionResult List(OrderListViewModel model)
        {
            // PagingInfo can be null after binding, so a default is created before it is written
            // to.
            if(model.PagingInfo == null)
            {
                model.PagingInfo = new PagingInfo();
            }
            // The server's page size always replaces any ItemsPerPage sent with the request.
            model.PagingInfo.ItemsPerPage = _itemsPerPage;


            // A missing filter or an id of 0 means no filter on that field: EmployeeId 3 with
            // OrderStatusId 0 keeps every order of employee 3, in any status.
            var orders = _orderRepo.Items
                .Where(x => (model.FilterModel?.EmployeeId ?? 0) == 0
                        || model.FilterModel?.EmployeeId == x.EmployeeId)
                .Where(x => (model.FilterModel?.OrderStatusId ?? 0) == 0
                        || model.FilterModel?.OrderStatusId == x.OrderStatusId);

            // The count covers all filtered orders, taken before paging, so the pager knows the
            // total.
            model.PagingInfo.ItemsCount = orders.Count();
            // Pages start at 1, so page 3 skips (3 − 1) × 5 = 10 orders and takes orders 11 to 15.
            // The query is deferred and is not run here.
            model.Orders = orders
                .Skip((model.PagingInfo.CurrentPage - 1) 
                        * model.PagingInfo.ItemsPerPage)
                .Take(model.PagingInfo.ItemsPerPage);
            return View(model);
        }


        [HttpGet]
        public IActionResult Create()
        {
            return View(new CreateOrderViewModel { Employees = _employeeRepo.Items, Status = _orderStatusRepo.Items });
        }

        [HttpPost]
        public IActionResult Create(Order order)
        {
            if(ModelState.IsValid)
            { 
                _orderRepo.Create(order);
                return RedirectToAction(nameof(List));
            }
            else
            {
                // The posted order and its employee and status ids go back to the view with fresh
                // lists, so the form keeps what was entered.
                return View(
                    new CreateOrderViewModel { 
                        Employees = _employeeRepo.Items, 
                        Status = _orderStatusRepo.Items,
                        Order = order,
                        CurrentEmployee = order.EmployeeId,
                        CurrentStatus = order.OrderStatusId
                    }
                );
            }
        }

        [HttpPost]
        public IActionResult Delete(int id)
        {
            _orderRepo.Remove(id);
            return RedirectToAction(nameof(List));
        }
    }
}
