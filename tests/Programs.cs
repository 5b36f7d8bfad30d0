/*
 * Test helper that finds files next to the test assembly, makes a new uniquely named temp folder
 * on each call, and runs an exe under mono, returning its standard output.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Cysalix.Tests;

/// <summary>
/// Runs the programs built beside the tests as their users do: `mono PROGRAM.exe ARGS`.
/// </summary>
internal static class Programs
{
    public static string Built(string program) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program);

    public static string NewFolder()
    {
        var folder = Path.Combine(Path.GetTempPath(), "cysalix-" + Guid.NewGuid());
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static string Run(string exe, params string[] args)
    {
        // Each argument is wrapped in double quotes, so paths with spaces stay one argument.
        var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        using var process = Process.Start(info);
        // Output is read to the end before waiting, so the child can finish even when it fills the
        // pipe; the wait then allows 60 seconds.
        var output = process.StandardOutput.ReadToEnd();
        if (!process.WaitForExit(60000))
        {
            process.Kill();
            throw new TimeoutException(exe + " did not end.");
        }
        return output;
    }
}
