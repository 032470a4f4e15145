// Stand-in for the game's web API and scalable server: a user account that both know.
namespace TorsaNix.Stubs.Servers
{
    public class UserAccount
    {
        public int UserId;
        public string Login;
        public string Password;
        public bool Coppa;
        public string Email;
    }
}
