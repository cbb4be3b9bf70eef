/*
 * Admin-only pages for managing employees and their positions, backed by two injected
 * repositories. Index shows both lists together, and the create form is filled with the positions
 * and re-shown with the entered values when a post fails. New positions are added by a separate
 * post that answers with a bare status code instead of a view, and deletion removes an employee by
 * id and then returns to the list.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using OrdersAccount.Areas.Admin.Models.ViewModels;
using OrdersAccount.Infrastructure;
using OrdersAccount.Interfaces;
using OrdersAccount.Models;
using System.Linq;

namespace OrdersAccount.Areas.Admin.Controllers
{
    [Area("Admin")]
    [Authorize(Roles = "Admins")]
    public class EmployeeController : Controller
    {
        private readonly IAppRepository<EmpPosition> _empPosRepo;
        private readonly IAppRepository<Employee> _employeeRepo;

        public EmployeeController(IAppRepository<Employee> employeeRepo, IAppRepository<EmpPosition> empPositionRepo)
        {
            _empPosRepo = empPositionRepo;
            _employeeRepo = employeeRepo;
        }

        public IActionResult Index()
        {
            // Both lists go into one view model so the page can show employees next to the
            // position lookup.
            EmployeeIndexViewModel model = new EmployeeIndexViewModel
            {
                Employees = _employeeRepo.Items,
                EmpPositions = _empPosRepo.Items
            };
            return View(model);
        }

        [HttpGet]
        public IActionResult CreateEmployee()
        {
            CreateEmployeeViewModel model = new CreateEmployeeViewModel();
            model.Positions = _empPosRepo.Items;
            return View(model);
        }

        [HttpPost]
        public IActionResult CreateEmployee(Employee employee)
        {
            if (ModelState.IsValid)
            {
                _employeeRepo.Create(employee);
                return RedirectToAction(nameof(Index));
            }
            else
            {
                // On invalid input the form is rebuilt with the position list and the posted
                // employee, so the user's entries and chosen position survive the round trip.
                CreateEmployeeViewModel model = new CreateEmployeeViewModel();
                model.Positions = _empPosRepo.Items;
                model.CurrentPosition = employee.EmpPositionId;
                model.Employee = employee;
                return View(model);
            }
        }

        [HttpPost]
        public IActionResult CreateEmployeePosition(string position)
        {
            if(ModelState.IsValid)
            {
                // A position whose name already exists is not added again: posting the same name
                // twice creates one record, and the second call gets 400.
                var existingPosition = _empPosRepo.Items.FirstOrDefault(x => x.Name == position);
                if(existingPosition == null)
                {
                    _empPosRepo.Create(new EmpPosition { Name = position });
                    return Ok();
                }
            }
            return BadRequest();
        }

        [HttpPost]
        public IActionResult Delete(int id)
        {
            _employeeRepo.Remove(id);
            return RedirectToAction(nameof(Index));
        }
    }
}
