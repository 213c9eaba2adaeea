/*
 * Holds the logged-in user, set by Main after a successful login.
 */
namespace FENLEVIA.UserClient
{
    public class mainForm
    {
        //登录用户
        public static UserModel UserInfo { get; set; }
    }
}
