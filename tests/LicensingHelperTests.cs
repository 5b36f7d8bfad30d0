/*
 * Runs a copied CysalixLicensingHelper.exe under mono in a fresh temp folder. It checks that
 * register replaces every .hmlic file there with the given one, that unregister all removes them,
 * and that other files stay.
 */
using System.IO;
using Xunit;

namespace Cysalix.Tests;

public class LicensingHelperTests
{
    /// <summary>
    /// The helper works on the folder of its exe, so each test runs its own copy.
    /// </summary>
    private static string HelperIn(string folder)
    {
        var exe = Path.Combine(folder, "CysalixLicensingHelper.exe");
        // Each test needs its own copy because the helper acts on the folder that holds its exe.
        File.Copy(Programs.Built("CysalixLicensingHelper.exe"), exe);
        return exe;
    }

    [Fact]
    public void Register_ReplacesEveryLicenceBesideTheExeWithTheGivenFile()
    {
        var folder = Programs.NewFolder();
        File.WriteAllText(Path.Combine(folder, "old.hmlic"), "old");
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "notes");
        // The source file lies in another folder and has a space in its name. This checks that Run
        // keeps it as one argument and that the registered copy keeps the file name.
        var source = Path.Combine(Programs.NewFolder(), "customer 1.hmlic");
        File.WriteAllText(source, "licence");

        Programs.Run(HelperIn(folder), "register", source);

        Assert.False(File.Exists(Path.Combine(folder, "old.hmlic")));
        Assert.Equal("licence", File.ReadAllText(Path.Combine(folder, "customer 1.hmlic")));
        Assert.True(File.Exists(Path.Combine(folder, "notes.txt")));
    }

    [Fact]
    public void UnregisterAll_DeletesOnlyTheLicences()
    {
        var folder = Programs.NewFolder();
        File.WriteAllText(Path.Combine(folder, "a.hmlic"), "a");
        File.WriteAllText(Path.Combine(folder, "b.hmlic"), "b");
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "notes");

        Programs.Run(HelperIn(folder), "unregister", "all");

        Assert.Empty(Directory.GetFiles(folder, "*.hmlic"));
        Assert.True(File.Exists(Path.Combine(folder, "notes.txt")));
    }
}
