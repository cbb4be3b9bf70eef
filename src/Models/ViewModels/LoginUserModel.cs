/*
 * Sign-in form input; the user name and the password are both required, each with its own error
 * message.
 */
using System.ComponentModel.DataAnnotations;

namespace OrdersAccount.Models.ViewModels
{
    public class LoginUserModel
    {
        [Required(ErrorMessage = "Нужно ввести имя")]
        public string UserName { get; set; }

        [Required(ErrorMessage = "Без пароля?")]
        public string Password { get; set; }
    }
}
