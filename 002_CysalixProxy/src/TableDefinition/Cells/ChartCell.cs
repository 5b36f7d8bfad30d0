/*
 * Stores one or more data-pair collections for a chart cell. At construction it checks the runtime
 * type name of each collection, so only point arrays and arrays of two-item tuples are kept.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Zelle die Datenpaare für einen Graphen speichert. 
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ChartCell : Cell
{
    private static readonly string[] VALID_TYPES = { "Point[]", "Tuple`2" + "[]" };

    internal ChartCell(params IEnumerable[] collections)
    {
        foreach (var o in collections)
        {
            var typeName = o.GetType().Name;
            // Matching uses the exact type name, so a List<Point> (named List`1) is rejected.
            if (VALID_TYPES.Contains(typeName) == false)
            {
                throw new Exception("Ungültiger Datentyp für ChartCell: " + typeName);
            }
        }
        DataPairsCollection = collections;
    }

    internal IEnumerable[] DataPairsCollection { get; private set; }
}
