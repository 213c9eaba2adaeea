/*
 * Logs in with the user name and password from the command line, stores the returned user in
 * mainForm.UserInfo and runs the Draw window, or shows a message and exits on failure.
 */
using System;
using System.Windows.Forms;

namespace FENLEVIA.UserClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：UserClient.exe 用户名 密码
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Two arguments are required; with fewer, indexing args throws before any request is
            // sent.
            string param = string.Format("username={0}&password={1}", args[0], args[1]);
            string result = HttpHelper.Post(ServerList.LoginIn, param);
            if (string.IsNullOrEmpty(result) || result == "-1")
            {
                MessageBox.Show("登录失败，请确认用户名和密码或稍后再试");
                return;
            }
            mainForm.UserInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<UserModel>(result);
            Application.Run(new Draw());
        }
    }
}
