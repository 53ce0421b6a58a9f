/*
 * Holds Email, Password and chave as plain public string fields, with no logic.
 */
namespace SyraRel.Model
{
    class UserInfo
    {
        public string Email;
        public string Password;
        public string chave;
    }
}
