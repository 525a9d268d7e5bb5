/*
 * Runs the Download.exe built beside the tests as its own process and checks what it prints and
 * the file it writes. One test passes a target path, a file address and a name; the other runs it
 * under script, so that a terminal exists for the key wait.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class DownloadTests
{
    private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Download.exe");

    private static Process Start(string file, string args)
    {
        // Redirecting standard input and output needs UseShellExecute off.
        return Process.Start(new ProcessStartInfo(file, args)
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        });
    }

    [Fact]
    public void DownloadsTheAddressToTheTargetPathAsTheWindowPassesThem()
    {
        string source = Path.GetTempFileName(), target = Path.GetTempFileName() + ".mp3";
        File.WriteAllText(source, "audio");
        // The arguments are target, address and name, each quoted because they may hold spaces.
        // The file URI lets a local temp file serve as the download source.
        Process p = Start(Exe, $"\"{target}\" \"{new Uri(source)}\" \"A - B.mp3\"");
        string output = p.StandardOutput.ReadToEnd();
        Assert.True(p.WaitForExit(10000));
        Assert.Equal("audio", File.ReadAllText(target));
        Assert.Contains(target, output);
        Assert.Contains("下载完成", output);
    }

    [Fact]
    public void TooFewArgumentsPrintsTheErrorAndWaitsForAKey()
    {
        // Console.ReadKey waits only on a terminal: script gives it one.
        Process p = Start("script", $"-qc \"mono '{Exe}' 'only one'\" /dev/null");
        // Still running after two seconds shows that it waits for a key.
        Assert.False(p.WaitForExit(2000));
        p.StandardInput.Write("x");
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd();
        Assert.True(p.WaitForExit(10000));
        Assert.Contains("按任意键退出", output);
        Assert.DoesNotContain("下载完成", output);
    }
}
