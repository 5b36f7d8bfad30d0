/*
 * Tests row creation limits, null checks, the BinaryFormatter round trip, Debug recording and
 * chart cells of ResultTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using Cysalix.Proxy;
using Cysalix.Proxy.Debugging;
using Cysalix.Proxy.TableDefinition.Cells;
using Xunit;

namespace Cysalix.Tests;

/// <summary>
/// One class for all tests that set the shared SafeExecution, so that they never run at once.
/// </summary>
public class ResultTableTests
{
    /// <summary>
    /// Builds rows 1 to count, each with an int cell and a string cell made through Cell's implicit
    /// conversions.
    /// </summary>
    private static IEnumerable<Cell[]> Rows(int count) => Enumerable.Range(1, count).Select(i => new Cell[] { i, "row " + i });

    [Fact]
    public void Create_KeepsAtMostMaxRowsCount_CreateUnlimitedKeepsAll()
    {
        var table = new ResultTable();
        // The limit is saved and restored in finally, since SafeExecution.Instance is one shared
        // object.
        var max = SafeExecution.Instance.MaxRowsCount;
        try
        {
            SafeExecution.Instance.MaxRowsCount = 3;
            table.Rows.Create(Rows(5));
            Assert.Equal(3, table.Rows.Values.Count());

            table.Rows.CreateUnlimited(Rows(5));
            // The count is 5, not 8, so a later Create call replaces the earlier rows instead of
            // adding to them.
            Assert.Equal(5, table.Rows.Values.Count());
        }
        finally
        {
            SafeExecution.Instance.MaxRowsCount = max;
        }
    }

    [Fact]
    public void CreateSingle_GivesOneRow()
    {
        var table = new ResultTable();
        table.Rows.CreateSingle("a", 1, Cell.Predicate());
        // The predicate cell takes a place in the row, giving length 3.
        Assert.Equal(3, Assert.Single(table.Rows.Values).Length);
    }

    [Fact]
    public void NullRowsAndNullArrayValues_AreRefused()
    {
        var table = new ResultTable();
        Assert.Throws<ArgumentNullException>(() => table.Rows.Create(null));
        Assert.Throws<ArgumentNullException>(() => table.Rows.CreateSingle(null));
        // A null row inside the sequence throws ArgumentException, while a null sequence throws
        // ArgumentNullException.
        Assert.Throws<ArgumentException>(() => table.Rows.CreateUnlimited(new[] { new Cell[] { "a" }, null }));
        Assert.Throws<ArgumentException>(() => table.Rows.CreateSingle("a", null));
        Assert.Throws<ArgumentNullException>(() => Cell.Array(null));
        Assert.Throws<ArgumentException>(() => Cell.Array("a", null));
    }

    [Fact]
    public void BinaryRoundTrip_FillsEmptyPartsAndKeepsRowsAndTexts()
    {
        var table = new ResultTable { ExtraHeaderText = "head", ExtraFooterText = "foot" };
        table.Rows.CreateSingle("a", 2.5, Cell.Array(1, "x"), Cell.Numeration("n", 2));

        var stream = new MemoryStream();
        new BinaryFormatter().Serialize(stream, table);
        stream.Position = 0;
        var copy = (ResultTable)new BinaryFormatter().Deserialize(stream);

        // The copy has an empty column list rather than null, although no columns were defined.
        Assert.Empty(copy.Columns.ColumnBuilder.Columns);
        var row = Assert.Single(copy.Rows.Values);
        // Plain values become TextCell holding the original object, so 2.5 stays a double.
        Assert.Equal("a", ((TextCell)row[0]).Value);
        Assert.Equal(2.5, ((TextCell)row[1]).Value);
        Assert.Equal(new object[] { 1, "x" }, ((ArrayCell)row[2]).Values);
        Assert.Equal(("head", "foot"), (copy.ExtraHeaderText, copy.ExtraFooterText));

        var empty = new ResultTable();
        // Serializing a table with no rows must not throw, and its rows stay empty.
        new BinaryFormatter().Serialize(new MemoryStream(), empty);
        Assert.Empty(empty.Rows.Values);
    }

    [Fact]
    public void Debug_RecordsValuesOnlyWhileDebugInfosIsSet()
    {
        try
        {
            SafeExecution.Instance.DebugInfos = null;
            // While DebugInfos is null, Debug returns its value and records nothing; the list
            // below holds only two entries.
            Assert.Equal(7, 7.Debug("off"));

            SafeExecution.Instance.DebugInfos = new List<DebugInfo>();
            Assert.Equal(7, 7.Debug("seven"));
            // A null value is recorded as DebugInfo.Null with a null description.
            Assert.Null(((string)null).Debug());

            Assert.Collection(SafeExecution.Instance.DebugInfos,
                i => Assert.Equal(("7", "seven"), (i.Value, i.Description)),
                i => Assert.Equal((DebugInfo.Null, null), (i.Value, i.Description)));
        }
        finally
        {
            SafeExecution.Instance.DebugInfos = null;
        }
    }

    [Fact]
    public void Chart_TakesPointAndPairArraysOnly()
    {
        Assert.Single(Cell.Chart(new[] { new Point(1, 2) }).DataPairsCollection);
        Assert.Single(Cell.Chart(new[] { Tuple.Create(1, 2.0) }).DataPairsCollection);
        // An empty list is refused with a plain Exception; Assert.Throws checks the exact type, so
        // a subclass would fail the test.
        Assert.Throws<Exception>(() => Cell.Chart(new List<Point>()));
    }
}
