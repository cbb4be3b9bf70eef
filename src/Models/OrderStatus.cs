/*
 * Order status record with an int key and a display name.
 */
namespace OrdersAccount.Models
{
    public class OrderStatus
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
