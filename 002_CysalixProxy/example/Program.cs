/*
 * Reads every *.xml file in the folder given as the only argument as an OrderPosition, sorts them
 * and prints one summary line for each. It then puts the same values into a ResultTable and writes
 * that table with BinaryFormatter to ResultTable.bin in the same folder. DebugInfos is set before
 * the rows are built, so the Debug call records the cubic-meter values, and the last line reports
 * how many were recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Cysalix.Proxy.Debugging;
using Cysalix.Proxy.EntityClasses;
using Cysalix.Proxy.TableDefinition.Cells;

namespace Cysalix.Proxy.Example;

/// <summary>
/// Does the host program's part: loads the order positions of a folder, hands their values on in a
/// ResultTable and writes that table the way the host stores it.
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("Usage: mono Cysalix.Proxy.Example.exe <folder with order position *.xml files>");
            return 1;
        }

        var folder = args[0];
        // OrderBy(p => p) sorts with OrderPosition's own CompareTo.
        var positions = Directory.GetFiles(folder, "*.xml").Select(OrderPosition.Load).OrderBy(p => p).ToList();
        foreach (var p in positions)
        {
            Console.WriteLine("{0}: {1} cut pieces, amount {2}, {3:0.000} m3",
                p, p.CutPiecesNotDeletedCount, p.CutPiecesAmountSum, p.CutPiecesSolidCubicMeterSum);
        }

        // This must be set before the rows are built, because Debug records values only while this
        // list is not null; with one position the final count is 1.
        SafeExecution.Instance.DebugInfos = new List<DebugInfo>();
        var table = new ResultTable { ExtraHeaderText = folder };
        // Rows.Create keeps at most SafeExecution.Instance.MaxRowsCount rows (1000 unless
        // changed), so a large folder can be cut short in the table but not in the console listing
        // above.
        table.Rows.Create(positions.Select(p => new Cell[]
        {
            p.ToString(), p.CutPiecesNotDeletedCount, p.CutPiecesAmountSum, p.CutPiecesSolidCubicMeterSum.Debug("m3"),
        }));

        var binFile = Path.Combine(folder, "ResultTable.bin");
        using (var stream = File.Create(binFile))
        {
            new BinaryFormatter().Serialize(stream, table);
        }
        Console.WriteLine("{0} rows and {1} debug values written to {2}",
            table.Rows.Values.Count(), SafeExecution.Instance.DebugInfos.Count, binFile);
        return 0;
    }
}
