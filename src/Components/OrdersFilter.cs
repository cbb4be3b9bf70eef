/*
 * Builds the order filter panel, filling it with option lists from the employee and order status
 * repositories.
 */
using Microsoft.AspNetCore.Mvc;
using OrdersAccount.Interfaces;
using OrdersAccount.Models;
using OrdersAccount.Models.ViewModels;

namespace OrdersAccount.Components
{
    public class OrdersFilter : ViewComponent
    {
        private readonly IAppRepository<Employee> _emplRepo;
        private readonly IAppRepository<OrderStatus> _orderStatusRepo;

        public OrdersFilter(IAppRepository<Employee> emplRepo, IAppRepository<OrderStatus> orderStatusRepo)
        {
            _emplRepo = emplRepo;
            _orderStatusRepo = orderStatusRepo;
        }

        public IViewComponentResult Invoke(FilterComponentViewModel model)
        {
            // Invoking without a model gives an empty filter; a passed model keeps its chosen ids,
            // and only its option lists are refilled.
            if (model == null)
                model = new FilterComponentViewModel();
            model.OrderStatus = _orderStatusRepo.Items;
            model.Employees = _emplRepo.Items;
            return View(model);
        }
    }
}
