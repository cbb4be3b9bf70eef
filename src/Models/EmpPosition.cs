/*
 * Employee position record with a short key and a name.
 */
namespace OrdersAccount.Models
{
    public class EmpPosition
    {
        public short Id { get; set; }
        public string Name { get; set; }
    }
}
