/*
 * One page of orders with its paging data; the filter model starts out created, so it is not null
 * by default.
 */
using System.Collections.Generic;

namespace OrdersAccount.Models.ViewModels
{
    public class OrderListViewModel
    {
        public IEnumerable<Order> Orders { get; set; }
        public PagingInfo PagingInfo { get; set; }
        public FilterComponentViewModel FilterModel { get; set; } = new FilterComponentViewModel();
    }
}
