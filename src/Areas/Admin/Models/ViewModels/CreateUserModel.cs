/*
 * Input for creating a user with a name, role, e-mail and password, all required, with error
 * messages in Russian.
 */
using System.ComponentModel.DataAnnotations;

namespace OrdersAccount.Areas.Admin.Models.ViewModels
{
    public class CreateUserModel
    {
        [Required(ErrorMessage = "Нужно ввести имя")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Нужно ввести, как нет роли?")]
        public string Role { get; set; }

        [Required(ErrorMessage = "Нужно ввести имейл")]
        [RegularExpression(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$", ErrorMessage = "Невалидный имейл адрес")]
        public string Email { get; set; }

        [Required(ErrorMessage = "Без пароля?")]
        public string Password { get; set; }
    }
}
