/*
 * Holds the employee and status ids chosen for filtering orders, together with the lists offered
 * as choices.
 */
using System.Collections.Generic;

namespace OrdersAccount.Models.ViewModels
{
    public class FilterComponentViewModel
    {
        public int EmployeeId { get; set; }
        public int OrderStatusId { get; set; }
        public IEnumerable<Employee> Employees { get; set; }
        public IEnumerable<OrderStatus> OrderStatus { get; set; }
    }
}
