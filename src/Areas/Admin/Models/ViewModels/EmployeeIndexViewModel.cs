/*
 * Data for the employee list page: the employees and the positions to show.
 */
using OrdersAccount.Models;
using System.Collections.Generic;

namespace OrdersAccount.Areas.Admin.Models.ViewModels
{
    public class EmployeeIndexViewModel
    {
        public IEnumerable<Employee> Employees { get; set; }
        public IEnumerable<EmpPosition> EmpPositions { get; set; }
    }
}
