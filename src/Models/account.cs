/*
 * Login row whose name and password the Basic sign-in check compares.
 */
namespace WebApplication2.Models
{
    public class account
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
