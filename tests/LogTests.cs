/*
 * Two separate Log objects on one file whose folders don't exist yet must create them and keep
 * both lines in order.
 */
using System;
using System.IO;
using FENLEVIA.UserClient;
using Xunit;

public class LogTests
{
    [Fact]
    public void LogCreatesTheMissingFolderAndAppends()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "log", "user.log");

        new Log(file).log("第一行");
        new Log(file).log("second");

        Assert.Equal(new[] { "第一行", "second" }, File.ReadAllLines(file));
    }
}
