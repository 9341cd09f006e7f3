/*
 * Tests Logger's per-instance text log, which is written, fetched and deleted, and whose I/O
 * failures are swallowed. It also tests the static files in DocumentsFolder: an error log with
 * start and stop markers, and a cleaning-record file pruned by age. The static tests read and
 * write the same real files, so they depend on the assembly-wide setting that runs tests one at a
 * time. RecordLine builds the exact record text for a day counted back from today.
 */
using System;
using System.IO;
using Logging;
using Xunit;

// Run with HOME at a fresh folder (the README's test command): DocumentsFolder lies under it.
public class LoggerTests
{
    internal static string ErrorLogPath
    {
        // DialogTests also reads this path to find a logged URL.
        get { return Logger.DocumentsFolder + "\\logerror.txt"; }
    }

    private static string RecordLine(int daysAgo)
    {
        DateTime day = DateTime.Today.AddDays(-daysAgo);
        // Day, month and year are written unpadded, then the type and path joined by ___de___. For
        // example, two days ago on day 7 of month 3 gives "7_3_<year>___de___1___de___file2".
        return string.Format("{0}_{1}_{2}___de___1___de___file{3}", day.Day, day.Month, day.Year, daysAgo);
    }

    [Fact]
    public void TextLogIsWrittenFetchedAndDeleted()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
        var log = new Logger(path);
        log.WriteLine("first");
        log.WriteLine("scan", "second");
        log.WriteLog("third");

        string text = log.FetchLog();
        // Entries are joined with no line breaks, so the whole log is checked as one string at its
        // start and end.
        Assert.StartsWith("  :first:scan  :secondLog Entry : ", text);
        Assert.EndsWith("  :  :third-------------------------------", text);

        Logger.DeleteLog(path);
        Assert.False(File.Exists(path));
        // Once the file is gone, FetchLog returns "" rather than throwing.
        Assert.Equal("", log.FetchLog());
    }

    [Fact]
    public void TextLogFailuresAreSwallowed()
    {
        // An empty path and a path inside a missing folder both give no exception and an empty
        // fetch.
        var empty = new Logger("");
        empty.WriteLine("lost");
        empty.WriteLog("lost");
        Assert.Equal("", empty.FetchLog());

        var unwritable = new Logger(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "missing.log"));
        unwritable.WriteLine("source", "lost");
        unwritable.WriteLog("lost");
        Assert.Equal("", unwritable.FetchLog());
    }

    [Fact]
    public void ErrorLogHasStartMessageAndStopInANewDocumentsFolder()
    {
        // Deleting the whole folder checks that WriteErrorLog creates it again. The call with -1
        // writes START and the call with 1 writes STOP. The three entries land on the odd lines of
        // a seven-line file, with the message line stamped by the time.
        Directory.Delete(Logger.DocumentsFolder, true);
        Logger.WriteErrorLog(null, -1);
        Logger.WriteErrorLog("disk full");
        Logger.WriteErrorLog(null, 1);

        string[] lines = File.ReadAllLines(ErrorLogPath);
        Assert.Equal(7, lines.Length);
        Assert.StartsWith("START: ", lines[1]);
        Assert.Matches(@"^\d{1,2}:\d\d.* - disk full$", lines[3]);
        Assert.StartsWith("STOP: ", lines[5]);
    }

    [Fact]
    public void CleaningRecordsAreDatedLinesWithTheirOptionalParts()
    {
        File.Delete(Logger.RecordCleaningPath);
        Logger.RecordCleaningLog(2, "HKCU\\Software\\Old", "Run", "old.exe");
        Logger.RecordCleaningLog(1, "file0", null, "");
        // An empty second argument writes nothing, so only two lines result. The null and empty
        // optional parts of the second call are left out, not written as empty fields.
        Logger.RecordCleaningLog(1, "", "Run", "ignored");

        string[] lines = File.ReadAllLines(Logger.RecordCleaningPath);
        Assert.Equal(RecordLine(0), lines[1]);
        Assert.Equal(RecordLine(0).Replace("1___de___file0", "2___de___HKCU\\Software\\Old___de___Run___de___old.exe"), lines[0]);
        Assert.Equal(2, lines.Length);
    }

    [Fact]
    public void RecreateCleanRecordsDropsLinesFiveOrMoreDaysOld()
    {
        File.WriteAllText(Logger.RecordCleaningPath + ".tmp", "stale\n");
        File.WriteAllLines(Logger.RecordCleaningPath, new[] { RecordLine(6), RecordLine(0), RecordLine(5), RecordLine(4) });
        // Records 5 and 6 days old are dropped, the 0- and 4-day ones keep their order, and the
        // stale .tmp file must not end up in the result.
        Logger.RecreateCleanRecords();
        Assert.Equal(new[] { RecordLine(0), RecordLine(4) }, File.ReadAllLines(Logger.RecordCleaningPath));

        File.Delete(Logger.RecordCleaningPath);
        // With no record file nothing is created, and no .tmp file is left behind.
        Logger.RecreateCleanRecords();
        Assert.False(File.Exists(Logger.RecordCleaningPath));
        Assert.False(File.Exists(Logger.RecordCleaningPath + ".tmp"));
    }

    [Fact]
    public void AMalformedRecordKeepsTheFileAndIsLogged()
    {
        File.WriteAllLines(Logger.RecordCleaningPath, new[] { RecordLine(0), "yesterday___de___1___de___file" });
        // An unreadable date stops the rewrite: the file stays exactly as it was and the failure
        // goes to the error log.
        Logger.RecreateCleanRecords();
        Assert.Equal(new[] { RecordLine(0), "yesterday___de___1___de___file" }, File.ReadAllLines(Logger.RecordCleaningPath));
        Assert.Contains("Cant recreate records log", File.ReadAllText(ErrorLogPath));
    }
}
