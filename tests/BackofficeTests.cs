/*
 * Checks that Backoffice.RemoteConfig selects a label entry by the thread's current culture when a
 * BackofficeServer is running. It also covers reading defaults when none is running and coping
 * with a short reply whose splash time can't be parsed. A theory then fixes which words
 * LabelConfig takes as true. Each test changes CurrentCulture. xUnit builds a fresh instance per
 * test and disposes it afterwards, so the culture saved at construction is restored after every
 * test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using bo;
using Helper;
using Xunit;

public class BackofficeTests : IDisposable
{
    /// <summary>
    /// Captured per instance, before the test body changes it.
    /// </summary>
    private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

    public void Dispose()
    {
        Thread.CurrentThread.CurrentCulture = _culture;
    }

    // The stand-in server on the port of the tests' BackofficeLink setting.
    private static BackofficeServer StartServer(string dataFile)
    {
        // Taking the port from the configured link lets the client under test reach this server
        // with no other setup. The callers' using blocks dispose it.
        return new BackofficeServer(new Uri(Common.BackofficeLink).Port, dataFile);
    }

    private static LabelConfig RemoteConfigIn(string culture)
    {
        // The culture is the only thing that differs between the en-US and en-AU calls against the
        // same server, so it is what selects the entry.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
        return new Backoffice().RemoteConfig();
    }

    [Fact]
    public void RemoteConfigReadsThePostedLabelAndLanguage()
    {
        using (StartServer("labels.tsv"))
        {
            LabelConfig us = RemoteConfigIn("en-US");
            Assert.Equal("https://shop.example.com/us/buy", us.Buylink);
            Assert.Equal("https://shop.example.com/us/renew", us.Buyrenew);
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), us.Splashpopuptime);
            Assert.True(us.ShowSplash);
            Assert.True(us.ForceUpdate);
            Assert.Equal("https://shop.example.com/us/fix", us.Bannerlinkfix);
            Assert.Equal("+1 555 0100", us.PhoneNum);

            LabelConfig au = RemoteConfigIn("en-AU");
            Assert.Equal("https://shop.example.com/au/buy", au.Buylink);
            Assert.False(au.ShowSplash);
            Assert.False(au.ForceUpdate);
            Assert.Equal("+61 2 5550 0100", au.PhoneNum);
        }
    }

    [Fact]
    public void WithNoServerTheEmptyDefaultIsRead()
    {
        // Nothing listens here, and the expected default is mixed: Buylink and PhoneNum are empty
        // strings, but Aboutus stays null.
        LabelConfig config = RemoteConfigIn("en-US");
        Assert.Equal("", config.Buylink);
        Assert.Null(config.Aboutus);
        Assert.Equal("", config.PhoneNum);
        Assert.False(config.ShowSplash);
        Assert.False(config.ForceUpdate);
    }

    [Fact]
    public void AShortReplyWithAnUnreadableSplashTime()
    {
        // Sixteen fields: the splash time can't be parsed, show-splash is YES, force-update is 1.
        string dataFile = Path.GetTempFileName();
        File.WriteAllText(dataFile, "1\ten-GB\tbuy\tabout\tsupport\tin\tout\trenew\t\t\t\t\t\t\tsoon\tYES\t\t1\n");
        try
        {
            using (StartServer(dataFile))
            {
                LabelConfig config = RemoteConfigIn("en-GB");
                Assert.Equal("renew", config.Buyrenew);
                Assert.Equal(new DateTime(1900, 1, 1), config.Splashpopuptime);
                // ShowSplash is expected false despite the YES, alongside the fallback splash
                // time, while ForceUpdate still takes the 1.
                Assert.False(config.ShowSplash);
                Assert.True(config.ForceUpdate);
                Assert.Null(config.Bannerhometrial);
                Assert.Equal("", config.PhoneNum);
            }
        }
        finally
        {
            // Runs even when an assertion fails, so the temp file never outlives the test.
            File.Delete(dataFile);
        }
    }

    [Theory]
    [InlineData("YES", true)]
    [InlineData("1", true)]
    [InlineData("true", false)]
    [InlineData(null, false)]
    public void OnlyYesOrOneCountsAsTrue(string word, bool expected)
    {
        var config = new LabelConfig();
        // A valid splash time is set first, so the word alone decides ShowSplash and a missing
        // time can't force it false.
        config.SplashTimeStr("2026-01-01");
        config.ShowSplashStr(word);
        Assert.Equal(expected, config.ShowSplash);
        // ToBool must agree with ShowSplashStr for every word.
        Assert.Equal(expected, config.ToBool(word));
    }
}
