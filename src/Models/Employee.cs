/*
 * Employee record; the name is required, and the position is linked only by its key.
 */
using System.ComponentModel.DataAnnotations;

namespace OrdersAccount.Models
{
    public class Employee
    {
        public int Id { get; set; }

        [Required(ErrorMessage = "Нужно ввести имя")]
        public string Name { get; set; }

        public short EmpPositionId { get; set; }
    }
}
