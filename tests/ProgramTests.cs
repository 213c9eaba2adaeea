/*
 * Runs the client's real entry point, once in this process through reflection and once as a
 * separate mono process with its own config, to check the login, the windows it opens and where
 * the server address comes from; another test saves stored credentials and reads them back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FENLEVIA.UserClient;
using FENLEVIA.UserClient.Properties;
using Xunit;

public class ProgramTests
{
    // 运行程序的入口，关闭它打开的窗口（提现窗口等列表加载完），返回这些窗口的类型名
    static List<string> RunMain(params string[] args)
    {
        // Main blocks in Application.Run or MessageBox until its window closes; Modal is tested
        // first, so a message box never reaches the button lookup, and Draw closes once its list
        // has loaded.
        return DrawTests.CloseWindows(() => typeof(Draw).Assembly.EntryPoint.Invoke(null, new object[] { args }),
            form => form.Modal || form.Controls["btnDrawReload"].Enabled);
    }

    [Fact]
    public void StartLogsInAndOpensTheWindowOnlyForAUser()
    {
        FakeServer server = FakeServer.Configured;
        server.Reset();
        server.Answer("/DevApi/loginIn", "{\"Uid\":\"7\",\"Token\":\"t\",\"Withdraw\":300}");
        server.Answer("/DevApi/GetWithDraw", "[]");

        Assert.Equal(new[] { "Draw" }, RunMain("test001", "123456"));
        Assert.Equal(("/DevApi/loginIn", "username=test001&password=123456"), (server.Requests[0].Path, server.Requests[0].Body));
        Assert.Equal(("7", "t", 300m), (mainForm.UserInfo.Uid, mainForm.UserInfo.Token, mainForm.UserInfo.Withdraw));

        server.Answer("/DevApi/loginIn", "-1");
        // A refused login yields only a message box and no Draw window.
        Assert.Equal(new[] { "MessageBoxForm" }, RunMain("test001", "wrong"));
    }

    [Fact]
    public void TheUrlOfUserClientExeConfigGivesTheServerAddress()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        foreach (string name in new[] { "UserClient.exe", "Newtonsoft.Json.dll" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(dir, name));
        string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserClient.exe.config"));
        // The copied config points at port 8092, where a second FakeServer listens, so a request
        // reaching it proves the address is read from UserClient.exe.config.
        File.WriteAllText(Path.Combine(dir, "UserClient.exe.config"), config.Replace(Settings.Default.Url, "localhost:8092"));
        FakeServer server = new FakeServer("localhost:8092");
        server.Answer("/DevApi/loginIn", "-1");

        using (Process client = Process.Start("mono", string.Format("\"{0}\" test001 123456", Path.Combine(dir, "UserClient.exe"))))
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (server.Requests.Count == 0 && DateTime.Now < until)
                Thread.Sleep(50);
            // The client waits on its failure message box, so it is killed after the first request
            // or 20 seconds.
            client.Kill();
        }
        Assert.Equal("/DevApi/loginIn", server.Requests.Single().Path);
    }

    [Fact]
    public void SavedUserNameAndPasswordAreReadBack()
    {
        new AttributeControlMap { UserName = "test001", Password = "123456" }.Save();
        AttributeControlMap saved = new AttributeControlMap();
        Assert.Equal(("test001", "123456"), (saved.UserName, saved.Password));
        saved.Reset();
    }
}
