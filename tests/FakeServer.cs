/*
 * Serves HTTP for the tests on a background thread: each request's path, body and Cookie header
 * are recorded, the reply set by Answer for that path is sent, or an empty body, and each reply
 * sets a session cookie. One lock on replies guards both collections. Parallel runs are off
 * because all tests share this server and the static mainForm.UserInfo.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using FENLEVIA.UserClient.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 测试用的服务器：记录收到的请求（路径、表单、Cookie），回答测试给出的内容，并设置一个 Cookie
public class FakeServer
{
    static FakeServer configured;
    public static FakeServer Configured
    {
        // Made once, at the Url from the client's own settings, so the client under test reaches
        // it.
        get { return configured ?? (configured = new FakeServer(Settings.Default.Url)); }
    }

    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, byte[]> replies = new Dictionary<string, byte[]>();
    public readonly List<(string Path, string Body, string Cookie)> Requests = new List<(string, string, string)>();

    public FakeServer(string url)
    {
        listener.Prefixes.Add(string.Format("http://{0}/", url));
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Answer(string path, string text, string encoding = "utf-8")
    {
        // The encoding lets a test send a page in gb2312 as well as utf-8.
        lock (replies) replies[path] = Encoding.GetEncoding(encoding).GetBytes(text);
    }

    public void Reset()
    {
        lock (replies) { replies.Clear(); Requests.Clear(); }
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = context.Request.Url.AbsolutePath;
            byte[] reply;
            lock (replies)
            {
                Requests.Add((path, new StreamReader(context.Request.InputStream).ReadToEnd(), context.Request.Headers["Cookie"]));
                replies.TryGetValue(path, out reply);
            }
            context.Response.AppendHeader("Set-Cookie", "session=1; Path=/");
            context.Response.OutputStream.Write(reply ?? new byte[0], 0, reply == null ? 0 : reply.Length);
            context.Response.Close();
        }
    }
}
