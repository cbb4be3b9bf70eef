/*
 * Form data for adding an employee: the position choices, the employee being entered and the
 * selected position id.
 */
using OrdersAccount.Models;
using System.Collections.Generic;

namespace OrdersAccount.Areas.Admin.Models.ViewModels
{
    public class CreateEmployeeViewModel
    {
        public IEnumerable<EmpPosition> Positions { get; set; }

        public Employee Employee { get;set; }

        public short CurrentPosition { get; set; }
    }
}
