/*
 * Data for the admin navigation menu: a list of entries, each with a name, a URL and a flag for
 * the current page.
 */
using System.Collections.Generic;

namespace OrdersAccount.Areas.Admin.Models.ViewModels
{
    public class AdminNavMenuComponentViewModel
    {
        public IEnumerable<MenuItemData> ItemsData { get; set; }
    }

    public class MenuItemData
    {
        public bool IsCurrent { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
