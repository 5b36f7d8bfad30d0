/*
 * Runs the built example on a copy of the sample order position and checks its console line, its
 * row and debug-value counts, and that ResultTable.bin exists.
 */
using System.IO;
using Xunit;

namespace Cysalix.Tests;

public class ExampleTests
{
    [Fact]
    public void Example_ListsTheSampleAndWritesItsTable()
    {
        var folder = Programs.NewFolder();
        File.Copy(Programs.Built(Path.Combine("sample", "OrderPosition.xml")), Path.Combine(folder, "OrderPosition.xml"));

        var output = Programs.Run(Programs.Built("Cysalix.Proxy.Example.exe"), folder);

        Assert.Contains("A-1001 / Forstbezirk Tal, Abteilung 12 / Sägewerk Nord / Holzhandel Berg / Fichte: 1 cut pieces, amount 3, 0.848 m3", output);
        Assert.Contains("1 rows and 1 debug values written to", output);
        Assert.True(File.Exists(Path.Combine(folder, "ResultTable.bin")));
    }
}
