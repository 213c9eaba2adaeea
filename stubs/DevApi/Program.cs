// 平台服务器 DevApi 的替身(stand-in)：真正的服务器在这里无法获得。
// 只回答客户端调用的三个接口 loginIn、Draw、GetWithDraw；账号读自 accounts.json，提现申请只保存在内存中。
// 用法：dotnet run --project stubs/DevApi [地址，默认 localhost:8090]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;
using FENLEVIA.UserClient;

// 账号：UserModel（登录时回答的内容）加上用户名、密码和支付宝账号
class Account : UserModel
{
    public string Username { get; set; }
    public string Password { get; set; }
    public string Alipay { get; set; }
}

static class Program
{
    static List<Account> accounts;
    static readonly Dictionary<string, List<WithDrawRecordModel>> records = new Dictionary<string, List<WithDrawRecordModel>>();

    static void Main(string[] args)
    {
        string url = args.Length > 0 ? args[0] : "localhost:8090";
        accounts = JsonSerializer.Deserialize<List<Account>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "accounts.json")));

        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(string.Format("http://{0}/DevApi/", url));
        listener.Start();
        Console.WriteLine("DevApi stand-in listening on http://{0}/DevApi/", url);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            string reply = null;
            switch (context.Request.Url.AbsolutePath)
            {
                case "/DevApi/loginIn": reply = LoginIn(form["username"], form["password"]); break;
                case "/DevApi/Draw": reply = Draw(form["amout"], form["uid"], form["token"]); break;
                case "/DevApi/GetWithDraw": reply = GetWithDraw(form["uid"], form["token"]); break;
            }
            Console.WriteLine("{0} {1} -> {2}", context.Request.Url.AbsolutePath, body, reply ?? "404");
            if (reply == null)
                context.Response.StatusCode = 404;
            byte[] data = Encoding.UTF8.GetBytes(reply ?? "");
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }

    static string LoginIn(string username, string password)
    {
        Account a = accounts.FirstOrDefault(x => x.Username == username && x.Password == password);
        if (a == null)
            return "-1";
        a.Token = Guid.NewGuid().ToString("N");
        return JsonSerializer.Serialize<UserModel>(a);
    }

    // 令牌是最近一次登录发给这个 uid 的才算数
    static Account Authorized(string uid, string token)
    {
        return accounts.FirstOrDefault(x => x.Uid == uid && x.Token != null && x.Token == token);
    }

    static string Draw(string amout, string uid, string token)
    {
        Account a = Authorized(uid, token);
        int amount;
        if (a == null || !int.TryParse(amout, NumberStyles.None, CultureInfo.InvariantCulture, out amount)
            || amount < 100 || amount > a.Withdraw)
            return "-1";
        if (!records.ContainsKey(uid))
            records[uid] = new List<WithDrawRecordModel>();
        records[uid].Add(new WithDrawRecordModel
        {
            UserAccount = a.Alipay,
            WithDrawDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            Amount = amount.ToString(),
            Status = false,
            ApprovalDate = ""
        });
        a.Withdraw -= amount;
        return "1";
    }

    static string GetWithDraw(string uid, string token)
    {
        if (Authorized(uid, token) == null)
            return "-1";
        List<WithDrawRecordModel> list;
        return JsonSerializer.Serialize(records.TryGetValue(uid, out list) ? list : new List<WithDrawRecordModel>());
    }
}
