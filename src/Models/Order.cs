/*
 * Order record with a required description, linked to one employee and one status by both key and
 * navigation, which the context auto-loads.
 */
using System.ComponentModel.DataAnnotations;

namespace OrdersAccount.Models
{
    public class Order
    {
        public int Id { get; set; }

        [Required(ErrorMessage = "Нужно ввести описание")]
        public string Description { get; set; }

        public int EmployeeId { get; set; }
        public Employee Employee { get; set; }

        public int OrderStatusId { get; set; }
        public OrderStatus OrderStatus { get; set; }
    }
}
