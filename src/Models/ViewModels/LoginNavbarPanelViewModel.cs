/*
 * Sign-in state and user name shown in the navigation bar.
 */
namespace OrdersAccount.Models.ViewModels
{
    public class LoginNavbarPanelViewModel
    {
        public bool IsAuthenticated { get; set; }
        public string UserName { get; set; }
    }
}
