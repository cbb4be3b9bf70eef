/*
 * Carries the order being edited, the employee and status lists to choose from, and the ids
 * currently chosen.
 */
using System.Collections.Generic;

namespace OrdersAccount.Models.ViewModels
{
    public class CreateOrderViewModel
    {
        public IEnumerable<Employee> Employees { get; set; }
        public IEnumerable<OrderStatus> Status { get; set; }
        public Order Order { get; set; }
        public int CurrentEmployee { get; set; }
        public int CurrentStatus { get; set; }
    }
}
