/*
 * Checks HttpHelper against FakeServer: Post sends the form as the body, carries the cookie from
 * one reply into the next request and trims quotes, and gives empty text with no server; GetTxt
 * decodes gb2312.
 */
using FENLEVIA.UserClient;
using FENLEVIA.UserClient.Properties;
using Xunit;

public class HttpHelperTests
{
    [Fact]
    public void PostSendsTheFormWithCookiesAndStripsOnePairOfQuotes()
    {
        FakeServer server = FakeServer.Configured;
        server.Reset();
        // The reply ""1"" comes back as "1": only the outer pair of quotes is removed.
        server.Answer("/DevApi/Draw", "\"\"1\"\"");

        Assert.Equal("\"1\"", HttpHelper.Post(ServerList.Draw, "amout=100&uid=7"));
        HttpHelper.Post(ServerList.Draw, "amout=200&uid=7");

        Assert.Equal(("/DevApi/Draw", "amout=100&uid=7"), (server.Requests[0].Path, server.Requests[0].Body));
        Assert.Equal("session=1", server.Requests[1].Cookie);
    }

    [Fact]
    public void PostReturnsEmptyTextWhenNothingAnswers()
    {
        Assert.Equal("", HttpHelper.Post("http://localhost:1/DevApi/Draw", "amout=100"));
    }

    [Fact]
    public void GetTxtReadsAGb2312Page()
    {
        FakeServer.Configured.Answer("/page.html", "提现记录", "gb2312");

        Assert.Equal("提现记录", HttpHelper.GetTxt(string.Format("http://{0}/page.html", Settings.Default.Url)));
    }
}
