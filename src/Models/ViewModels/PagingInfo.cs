/*
 * Paging numbers; the current page counts from one and defaults to the first.
 */
namespace OrdersAccount.Models.ViewModels
{
    public class PagingInfo
    {
        public int CurrentPage { get; set; } = 1;
        public int ItemsPerPage { get; set; }
        public int ItemsCount { get; set; }
    }
}
