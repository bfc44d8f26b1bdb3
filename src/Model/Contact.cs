/*
 * A contact's CGuid, Name and Email, each a plain settable string.
 */
namespace Mvvm3_Basic.Model
{
    public class Contact
    {
        public string CGuid { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
    }
}
