/*
 * Drives the Draw withdrawal window against the shared FakeServer, with the user set to uid 7,
 * token t and 300 to withdraw. Timer ticks and form callbacks run only while this thread pumps
 * messages, so the helpers keep pumping: WaitReloaded with DoEvents, CloseWindows through the
 * click's own modal loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENLEVIA.UserClient;
using Xunit;

public class DrawTests
{
    const string TwoRequests = "[{\"UserAccount\":\"a@example.com\",\"WithDrawDate\":\"2026-12-01 10:00:00\",\"Amount\":\"100\",\"Status\":true,\"ApprovalDate\":\"2026-12-02 09:00:00\"},"
        + "{\"UserAccount\":\"a@example.com\",\"WithDrawDate\":\"2026-12-03 11:00:00\",\"Amount\":\"200\",\"Status\":false,\"ApprovalDate\":\"\"}]";

    /// <summary>
    /// xUnit builds a new DrawTests for each test, so the constructor's Reset clears replies and
    /// requests left by the test before.
    /// </summary>
    readonly FakeServer server = FakeServer.Configured;

    public DrawTests()
    {
        server.Reset();
        mainForm.UserInfo = new UserModel { Uid = "7", Token = "t", Withdraw = 300 };
    }

    // 打开提现窗口并等到列表加载结束
    static Draw Open()
    {
        Draw form = new Draw();
        form.Show();
        WaitReloaded(form);
        return form;
    }

    static void WaitReloaded(Draw form)
    {
        // A disabled reload button is taken as a load in progress; this waits up to 10 seconds,
        // and the asserts below fail if it timed out.
        DateTime until = DateTime.Now.AddSeconds(10);
        while (!form.Controls["btnDrawReload"].Enabled && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.Equal("刷 新", form.Controls["btnDrawReload"].Text);
        Assert.True(form.Controls["btnDrawReload"].Enabled);
    }

    // 运行 action，其间关闭每个 ready 的窗口，返回这些窗口的类型名
    internal static List<string> CloseWindows(Action action, Func<Form, bool> ready)
    {
        List<string> closed = new List<string>();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            // A Windows Forms timer ticks on this thread, so it fires only while action pumps
            // messages, as a modal message box does; ToList copies OpenForms first because closing
            // forms changes it.
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(ready).ToList())
                {
                    closed.Add(form.GetType().Name);
                    form.Close();
                }
            };
            timer.Start();
            action();
        }
        return closed;
    }

    // 点击按钮，关闭弹出的消息框，返回消息框的个数
    static int Click(Draw form, string button)
    {
        // Draw was opened with Show, not modally, so only message boxes match and the window stays
        // open.
        return CloseWindows(((Button)form.Controls[button]).PerformClick, f => f.Modal).Count;
    }

    static string[] Row(Draw form, int index)
    {
        ListViewItem item = ((ListView)form.Controls["lvDraw"]).Items[index];
        return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text).ToArray();
    }

    [Fact]
    public void OpeningListsTheRequestsAndAReplyThatIsNoListKeepsThem()
    {
        server.Answer("/DevApi/GetWithDraw", TwoRequests);
        using (Draw form = Open())
        {
            Assert.Equal(("/DevApi/GetWithDraw", "uid=7&token=t"), (server.Requests[0].Path, server.Requests[0].Body));
            // Columns are date, account, amount, status and approval date; Status true and false
            // show two different captions.
            Assert.Equal(new[] { "2026-12-01 10:00:00", "a@example.com", "100", "已处理", "2026-12-02 09:00:00" }, Row(form, 0));
            Assert.Equal(new[] { "2026-12-03 11:00:00", "a@example.com", "200", "未处理", "" }, Row(form, 1));

            // 列表和按钮只在窗口的线程上改动
            List<int> threads = new List<int>();
            form.Controls["btnDrawReload"].TextChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            // A reply of -1 is not a list, so after this reload the two earlier rows must remain.
            server.Answer("/DevApi/GetWithDraw", "-1");
            Click(form, "btnDrawReload");
            WaitReloaded(form);
            // The caption changes twice, on leaving and on restoring it, and both must happen on
            // this thread.
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.ManagedThreadId }, threads);

            Assert.Equal(2, server.Requests.Count);
            Assert.Equal(2, ((ListView)form.Controls["lvDraw"]).Items.Count);
        }
    }

    [Fact]
    public void AcceptedWithdrawalClearsTheAmountAndReloadsTheList()
    {
        server.Answer("/DevApi/GetWithDraw", "[]");
        using (Draw form = Open())
        {
            server.Answer("/DevApi/Draw", "1");
            server.Answer("/DevApi/GetWithDraw", TwoRequests);
            form.Controls["txtDrawAmount"].Text = "100";

            Assert.Equal(1, Click(form, "btnDraw"));
            WaitReloaded(form);

            // Requests[0] is the load on opening, [1] the withdrawal and [2] the reload an
            // accepted one triggers.
            Assert.Equal(("/DevApi/Draw", "amout=100&uid=7&token=t"), (server.Requests[1].Path, server.Requests[1].Body));
            Assert.Equal("", form.Controls["txtDrawAmount"].Text);
            Assert.Equal("/DevApi/GetWithDraw", server.Requests[2].Path);
            Assert.Equal(2, ((ListView)form.Controls["lvDraw"]).Items.Count);
        }
    }

    [Fact]
    public void RefusedWithdrawalKeepsTheAmountAndInvalidAmountsPostNothing()
    {
        server.Answer("/DevApi/GetWithDraw", "[]");
        using (Draw form = Open())
        {
            server.Answer("/DevApi/Draw", "-1");
            form.Controls["txtDrawAmount"].Text = "300";
            Assert.Equal(1, Click(form, "btnDraw"));
            Assert.Equal("300", form.Controls["txtDrawAmount"].Text);
            // 300 equals Withdraw, yet the server answers -1; two requests means only the opening
            // load and this withdrawal.
            Assert.Equal(2, server.Requests.Count);

            // Empty text, a signed number, 99 and 301 each bring one message box but post nothing.
            foreach (string amount in new[] { "", "+150", "99", "301" })
            {
                form.Controls["txtDrawAmount"].Text = amount;
                Assert.Equal(1, Click(form, "btnDraw"));
            }
            Assert.Equal(2, server.Requests.Count);
        }
    }
}
